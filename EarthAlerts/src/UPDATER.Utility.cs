/*
 * Schedules the automatic-update timers and supplies the updater's shared helpers. These download
 * pages, feeds, images and raw bytes, strip HTML to plain text, wrap text, and format alert
 * timestamps into a chosen time zone. Most download helpers read m_iStatus_CurrentMode and return
 * an empty result once it is Update_Stopped or Update_ConnectionProblem. Failed HTML, RSS and ATOM
 * downloads raise the error counters and call Utility_AddToBadSitesList, which can switch the mode
 * to Update_ConnectionProblem and so cut short every later download that checks it.
 * Utility_Format_DateTime relies on the offsets and tags produced by the time zone helpers at the
 * end of the file and by Utility_TimeZone_Local_LoadAttributes.
 */
using System;
using System.Linq;
using System.Timers;
using static EarthAlerts.Program;
using static EarthAlerts.USER;
using System.ServiceModel.Syndication;
using System.Drawing.Imaging;
using System.Drawing;
using System.Xml.Schema;

namespace EarthAlerts
{
   internal static partial class UPDATER
   {
      /// <summary>
      /// Rebuilds the auto-update schedule from scratch. All four timers are stopped first, so
      /// calling this again never leaves an older schedule running beside the new one. With
      /// auto-update on, it lines up the first run with the next multiple of the update interval
      /// within the hour. It also back-dates m_dtLastUpdateStarted to the multiple before that one.
      /// </summary>
      public static void Utility_SetAutoUpdateStuff()
      {
         // perform the stop stuff
         Timer_UpdateCountdown.Stop();
         Timer_UpdateInitializer.Stop();
         Timer_UpdateTrigger.Stop();
         Timer_UpdateTakingTooLongCheck.Stop();

         // should auto-update be disabled?
         switch (m_iAutoUpdateMode)
         {
            // Any exception in the scheduling steps is passed to HandleTheError, and the timers
            // started below are then left unstarted.
            case enumApplication_AutoUpdate.On:

               try
               {
                  m_iStatus_CurrentMode = enumStatus_CurrentMode.Initializing;
                  m_sUpdateStatusMessage = "Initializing...";

                  // prevent weird bug ... occasionally the application starts
                  //  even though for some reason, there is no Update Interval yet
                  Application_UpdateInterval = Application_UpdateInterval;

                  // determines how many times we get to run per hour
                  m_iRunsPerHour = (int)(Math.Floor((double)(60 / Application_UpdateInterval)));

                  // determine how soon to schedule the initial run
                  int i;
                  // j is the minute of the current hour. The "%m" custom format yields the minute
                  // as a number, not the month.
                  int j = int.Parse(DateTime.Now.ToString("%m"));
                  string sScheduledTime = "";
                  string sLastUpdate;

                  // Finds the first multiple of the interval that lies after the current minute.
                  // For example, an interval of 15 at minute 22 skips i=1 (15) and stops at i=2
                  // (30). If the interval does not divide 60, a late minute can match nothing
                  // (interval 25 at minute 55). In that case no break happens and
                  // Timer_UpdateInitializer keeps whatever interval it already had.
                  for (i = 1; i <= m_iRunsPerHour; i++)
                  {
                     DateTime now;
                     TimeSpan ts;

                     // Only the first matching multiple is used, because the block ends with a
                     // break.
                     if (j < (Application_UpdateInterval * i))
                     {
                        now = DateTime.Now;
                        // The date part comes from now plus one interval, so a run scheduled at
                        // the top of the next hour near midnight takes the following day's date.
                        sScheduledTime = now.AddMinutes(Application_UpdateInterval).ToString("M/d/yyyy ");

                        // A multiple of exactly 60 means the top of the next hour: the hour is
                        // moved forward and the minutes become "00".
                        if ((Application_UpdateInterval * i) == 60)
                        {
                           sScheduledTime = sScheduledTime + now.AddHours(1).ToString("HH");
                        }
                        else
                        {
                           sScheduledTime = sScheduledTime + now.ToString("HH");
                        }

                        sScheduledTime = sScheduledTime + ":";

                        if ((Application_UpdateInterval * i) == 60)
                        {
                           sScheduledTime = sScheduledTime + "00";
                        }
                        else
                        {
                           // Pads the minute to two digits. With the example of 15 and i=2, this
                           // builds "HH:30:00" for the current hour.
                           sScheduledTime = sScheduledTime + SubString_Right("00" + Convert.ToString(Application_UpdateInterval * i), 2) + ":00";
                        }

                        // The time left until the scheduled run. In the example at minute 22, this
                        // is about eight minutes.
                        ts = DateTime.Parse(sScheduledTime, g_oCulture_EnglishUS).Subtract(now);

                        // Builds the previous boundary the same way from multiple i-1. The example
                        // gives "HH:15:00", recorded as when the last update started.
                        sLastUpdate = DateTime.Now.AddMinutes(-(Application_UpdateInterval)).ToString("M/d/yyyy ");

                        if ((Application_UpdateInterval * (i - 1)) == 60)
                        {
                           sLastUpdate = sLastUpdate + DateTime.Now.AddHours(-1).ToString("HH");
                        }
                        else
                        {
                           sLastUpdate = sLastUpdate + DateTime.Now.ToString("HH");
                        }

                        sLastUpdate = sLastUpdate + ":";

                        if ((Application_UpdateInterval * (i - 1)) == 60)
                        {
                           sLastUpdate = sLastUpdate + "00";
                        }
                        else
                        {
                           sLastUpdate = sLastUpdate + SubString_Right("00" + Convert.ToString(Application_UpdateInterval * (i - 1)), 2) + ":00";
                        }

                        m_dtLastUpdateStarted = DateTime.Parse(sLastUpdate, g_oCulture_EnglishUS);

                        // The initializer interval is whole seconds converted to milliseconds. A
                        // result under one second is raised to one second, so the timer is never
                        // given a zero interval.
                        if ((int)ts.TotalSeconds == 0) // prevent zero second interval
                        {
                           Timer_UpdateInitializer.Interval = 1 * 1000;
                        }
                        else
                        {
                           Timer_UpdateInitializer.Interval = ((int)ts.TotalSeconds) * 1000;
                        }

                        break;
                     }
                  }

                  // After the first aligned run, the trigger repeats every interval, converted
                  // from minutes to milliseconds (15 gives 900000).
                  Timer_UpdateTrigger.Interval = (Application_UpdateInterval * 60000);
                  Timer_UpdateCountdown.Start();
                  Timer_UpdateInitializer.Start();
                  // The mode returns to Idle only once the timers are started. The Initializing
                  // mode set above covers the time between.
                  m_iStatus_CurrentMode = enumStatus_CurrentMode.Idle;

               }
               catch (Exception exc)
               {
                  HandleTheError("UPDATER - AutoUpdate ON", exc, false);
               }

               break;

            // Turning auto-update off only sets the Disabled status. The timers are already
            // stopped at the top of the method.
            case enumApplication_AutoUpdate.Off:
               m_iStatus_CurrentMode = enumStatus_CurrentMode.Disabled;
               m_sUpdateStatusMessage = "Automatic update currently disabled.";
               break;
         } // select m_iAutoUpdateMode
      }

      /// <summary>
      /// Returns the source code of a web site.
      /// </summary>
      /// <param name="sURL">Complete URL</param>
      /// <param name="bIgnoreRetrievalErrors">true/false</param>
      /// <remarks>Returns Empty String if there is an error.</remarks>
      public static string Utility_Download_HTML(string sURL, int iTimeoutInSeconds = 30, bool bIgnoreRetrievalErrors = false)
      {
         // Returns "" right away if updating was stopped or the connection was judged down. The
         // same check is repeated after each slow step below, so a stop request cuts the download
         // short.
         if (m_iStatus_CurrentMode == enumStatus_CurrentMode.Update_Stopped ||
             m_iStatus_CurrentMode == enumStatus_CurrentMode.Update_ConnectionProblem)
         {
            return "";
         }

         string sContents;

         System.Net.HttpWebRequest objWebRequest;
         System.Net.HttpWebResponse objWebResponse;
         System.Text.Encoding objCharSet;
         System.IO.Stream objResponseStream;
         System.IO.StreamReader objStreamReader;

         try
         {
            objWebRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(sURL);
            // Each request sends a fresh 20-character random user agent built by
            // Utility_RandomString.
            objWebRequest.UserAgent = UPDATER.Utility_RandomString(20);
            // The timeout is given in seconds and converted to the milliseconds HttpWebRequest
            // expects.
            objWebRequest.Timeout = iTimeoutInSeconds * 1000;
            objWebRequest.Method = "GET";
            objWebRequest.Accept = "text/html";
            objWebRequest.AllowAutoRedirect = true;

            objWebResponse = (System.Net.HttpWebResponse)objWebRequest.GetResponse();

            if (m_iStatus_CurrentMode == enumStatus_CurrentMode.Update_Stopped ||
                m_iStatus_CurrentMode == enumStatus_CurrentMode.Update_ConnectionProblem)
            {
               return "";
            }

            try
            {
               // Decodes with the charset the server reported. If that name is empty or unknown,
               // GetEncoding throws and UTF-8 is used instead.
               objCharSet = System.Text.Encoding.GetEncoding(objWebResponse.CharacterSet);
            }
            catch
            {
               objCharSet = System.Text.Encoding.UTF8;
            }

            objResponseStream = objWebResponse.GetResponseStream();

            if (m_iStatus_CurrentMode == enumStatus_CurrentMode.Update_Stopped ||
                m_iStatus_CurrentMode == enumStatus_CurrentMode.Update_ConnectionProblem)
            {
               return "";
            }

            objStreamReader = new System.IO.StreamReader(objResponseStream, objCharSet);

            if (m_iStatus_CurrentMode == enumStatus_CurrentMode.Update_Stopped ||
                m_iStatus_CurrentMode == enumStatus_CurrentMode.Update_ConnectionProblem)
            {
               return "";
            }

            // The whole body is read into memory and trimmed of leading and trailing whitespace
            // before the reader, stream and response are closed.
            sContents = objStreamReader.ReadToEnd();
            sContents = sContents.Trim();

            if (objStreamReader != null)
            {
               objStreamReader.Close();
               objStreamReader = null;
            }

            if (objResponseStream != null)
            {
               objResponseStream.Close();
               objResponseStream = null;
            }

            if (objWebResponse != null)
            {
               objWebResponse.Close();
               objWebResponse = null;
            }

            if (objWebRequest != null)
            {
               objWebRequest = null;
            }
         }
         catch (Exception exc)
         {
            // A failure returns "". Unless the caller passed bIgnoreRetrievalErrors, it also
            // raises the HTML error count, whose message reads "1 HTML data retrieval error" or "N
            // ... errors". The site is then recorded with Utility_AddToBadSitesList.
            HandleTheError("UPDATER - Utility_Download_HTML", exc, false);

            if (!bIgnoreRetrievalErrors)
            {
               m_iUpdateErrorCount_HTML = (m_iUpdateErrorCount_HTML + 1);
               m_sUpdateError_HTML = m_iUpdateErrorCount_HTML.ToString() + " HTML data retrieval error" + (m_iUpdateErrorCount_HTML == 1 ? "" : "s");

               Utility_AddToBadSitesList(sURL);
            }

            sContents = "";
         }

         return sContents;
      }

      /// <summary>
      /// Returns a randomized sequence of characters.
      /// </summary>
      /// <param name="length"></param>
      /// <returns></returns>
      public static string Utility_RandomString(int length) 
      {
         // Repeats the 36-character alphabet once per output position and picks one random
         // character from each copy, using the shared random instance. A length of 0 gives an
         // empty string.
         return new string(Enumerable.Repeat("ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789", length).Select(s => s[random.Next(s.Length)]).ToArray());
      }

      /// <summary>
      /// Returns an RSS feed.
      /// </summary>
      /// <param name="sURL">Complete URL</param>
      private static FeedRSS Utility_Download_FeedRSS(string sURL, int iTimeoutInSeconds = 30)
      {
         FeedRSS sContents = default(FeedRSS);

         if (m_iStatus_CurrentMode == enumStatus_CurrentMode.Update_Stopped ||
             m_iStatus_CurrentMode == enumStatus_CurrentMode.Update_ConnectionProblem)
         {
            return sContents;
         }

         try
         {
            sContents = RssReader.GetFeed(sURL, iTimeoutInSeconds);
         }
         catch (Exception exc)
         {
            HandleTheError("UPDATER - Utility_Download_RSS", exc, false);

            // RSS failures share the same error counter and message as ATOM failures, and the site
            // is added to the bad-sites list.
            m_iUpdateErrorCount_RSS = (m_iUpdateErrorCount_RSS + 1);
            m_sUpdateError_RSS = m_iUpdateErrorCount_RSS.ToString() + " RSS feed retrieval error" + (m_iUpdateErrorCount_RSS == 1 ? "" : "s");

            Utility_AddToBadSitesList(sURL);
         }

         return sContents;
      }

      /// <summary>
      /// Returns an ATOM feed.
      /// </summary>
      /// <param name="sURL">Complete URL</param>
      /// <remarks>Returns an empty feed if there is an error.</remarks>
      private static SyndicationFeed Utility_Download_FeedATOM(string sURL, int iTimeoutInSeconds = 30)
      {
         SyndicationFeed sContents;

         sContents = new SyndicationFeed();

         if (m_iStatus_CurrentMode == enumStatus_CurrentMode.Update_Stopped ||
             m_iStatus_CurrentMode == enumStatus_CurrentMode.Update_ConnectionProblem)
         {
            return sContents;
         }

         try
         {
            System.Net.WebClient oWebClient = new System.Net.WebClient();
            // This download uses a fixed user agent rather than the random one used for HTML
            // pages.
            oWebClient.Headers["user-agent"] = "MyRSSReader/1.0";

            using (System.IO.Stream oStream = oWebClient.OpenRead(sURL))
               sContents = SyndicationFeed.Load(System.Xml.XmlReader.Create(oStream));
         }
         catch (Exception exc)
         {
            HandleTheError("UPDATER - Utility_Download_FeedATOM", exc, false);

            // Counted as an RSS error as well, so the RSS error message covers both feed kinds.
            m_iUpdateErrorCount_RSS = (m_iUpdateErrorCount_RSS + 1);
            m_sUpdateError_RSS = m_iUpdateErrorCount_RSS.ToString() + " RSS feed retrieval error" + (m_iUpdateErrorCount_RSS == 1 ? "" : "s");

            Utility_AddToBadSitesList(sURL);
         }

         return sContents;
      }

      /// <summary>
      /// Returns the value of an element from the extension element collection
      /// </summary>
      /// <param name="item">XML item</param>
      /// <param name="sExtensionElementName">Element name</param>
      /// <remarks>Returns Empty String if the element is not found.</remarks>
      private static string Utility_GetExtensionElementValue(SyndicationItem item, string sExtensionElementName)
      {
         string sContents = "";

         foreach (SyndicationElementExtension extension in item.ElementExtensions)
         {
            // Each extension is materialized as an XElement so its name and text can be read.
            System.Xml.Linq.XElement element = extension.GetObject<System.Xml.Linq.XElement>();

            if (element.Name.LocalName == sExtensionElementName)
            {
               sContents = element.Value.ToString().Trim();
               break;
            }
         }

         return sContents;
      }

      /// <summary>
      /// Download and format XML RSS search results.
      /// </summary>
      /// <param name="bGoogleNewsSearch">Google or ScienceDaily</param>
      /// <param name="sKeywords">search/tag keyword(s)</param>
      /// <returns></returns>
      public static string Utility_Download_NewsRSS(bool bGoogleNewsSearch, string sKeywords)
      {
         string sRSS_SearchTags;
         string sRSS_SearchTags_XSL;
         string sContents = "";

         System.Xml.XmlDocument oDoc;
         System.Xml.XmlWriter oXmlTextWriter;
         System.Xml.Xsl.XslCompiledTransform oXslTransform;
         System.Text.StringBuilder oStringBuilder;

         if (sKeywords.Length == 0)
         {
            return "";
         }

         try
         {
            if (bGoogleNewsSearch)
            {
               sRSS_SearchTags = "https://news.google.com/_/rss/search?q=<TOPIC_KEYWORDS>&hl=en-US&gl=US&ceid=US:en";

               sRSS_SearchTags_XSL = "EarthAlerts.app_docs.RSS_Feed_Google.xsl";
            }
            else
            {
               sRSS_SearchTags = "http://feeds.sciencedaily.com/sciencedaily/earth_climate/<TOPIC_KEYWORDS>";
               sRSS_SearchTags_XSL = "EarthAlerts.app_docs.RSS_Feed_ScienceDaily.xsl";
            }

            // The keywords are dropped into the placeholder exactly as passed. Any URL escaping
            // has to be done by the caller.
            sRSS_SearchTags = sRSS_SearchTags.Replace("<TOPIC_KEYWORDS>", sKeywords);

            oStringBuilder = new System.Text.StringBuilder();
            oXmlTextWriter = null;

            oDoc = new System.Xml.XmlDocument();
            // XmlDocument.Load given an address downloads and parses the feed itself.
            oDoc.Load(sRSS_SearchTags);

            oXmlTextWriter = System.Xml.XmlWriter.Create(oStringBuilder);

            oXslTransform = new System.Xml.Xsl.XslCompiledTransform();
            // The stylesheet is read from an embedded resource through Get_XML_FromResource rather
            // than from disk.
            oXslTransform.Load(Get_XML_FromResource(sRSS_SearchTags_XSL));
            oXslTransform.Transform(oDoc, oXmlTextWriter);

            // Closing the writer flushes the transform output into the StringBuilder. Reading the
            // builder before this could return incomplete output.
            oXmlTextWriter.Close();

            sContents = oStringBuilder.ToString();
            // Protocol-relative image sources are given an explicit http scheme so they resolve
            // when the markup is shown outside a web page.
            sContents = sContents.Replace("img src=\"//", "img src=\"http://");
         }
         catch (Exception exc)
         {
            // On failure the error is logged and "" is returned.
            HandleTheError("UPDATER - Utility_Download_NewsRSS", exc, false);
         }

         return sContents;
      }

      /// <summary>
      /// Gets an Image object from a URL.
      /// </summary>
      public static Image Utility_Download_Image(string sURL, int iTimeoutInSeconds)
      {
         Image oImage = null;

         if (m_iStatus_CurrentMode == enumStatus_CurrentMode.Update_Stopped ||
            m_iStatus_CurrentMode == enumStatus_CurrentMode.Update_ConnectionProblem)
         {
            return oImage;
         }

         try
         {
            System.Net.HttpWebRequest req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(sURL);
            req.AllowWriteStreamBuffering = true;
            // Sends a fixed client name as its user agent, unlike the random agent used for HTML
            // pages.
            req.UserAgent = "Earth Alerts Web Client";
            req.Timeout = iTimeoutInSeconds * 1000;
            System.Net.WebResponse resp = req.GetResponse();
            System.IO.Stream str = resp.GetResponseStream();

            if (str != null)
            {
               // The image is decoded from an in-memory copy that stays open, because an image read
               // from a stream needs that stream for its whole lifetime.
               System.IO.MemoryStream msImage = new System.IO.MemoryStream();
               // The whole response is copied into memory and rewound to the start before
               // decoding, so Image.FromStream reads from position zero.
               str.CopyTo(msImage);
               msImage.Position = 0;
               oImage = Image.FromStream(msImage);
               str.Close();
               str = null;
            }

            if (str != null)
            {
               str.Close();
               str = null;
            }

            if (resp != null)
            {
               resp.Close();
               resp = null;
            }
         }
         catch (Exception exc)
         {
            HandleTheError("UPDATER - Utility_Download_Image", exc, false);

            oImage = null;
         }

         return oImage;
      }

      /// <summary>
      /// Gets the byte size of a URL image.
      /// </summary>
      private static int Utility_Download_ImageSize(string sURL)
      {
         try
         {
            Image oImage = Utility_Download_Image(sURL, 15);

            // A stop or connection problem that occurred during the download also gives 0, even if
            // an image did arrive.
            if (m_iStatus_CurrentMode == enumStatus_CurrentMode.Update_Stopped ||
               m_iStatus_CurrentMode == enumStatus_CurrentMode.Update_ConnectionProblem)
            {
               return 0; ;
            }

            if (oImage == null)
            {
               return 0;
            }
            else
            {
               byte[] aryImage = null;

               // The extension test is case-insensitive but looks at exactly three characters. A
               // URL ending in ".jpeg" yields "PEG" and falls through to the default, returning 0.
               switch (SubString_Right(sURL, 3).ToUpper())
               {
                  case "GIF":
                     aryImage = GetBytes_FromImage(oImage, ImageFormat.Gif);
                     break;
                  
                  case "JPG":
                     aryImage = GetBytes_FromImage(oImage, ImageFormat.Jpeg);
                     break;
                  
                  case "PNG":
                     aryImage = GetBytes_FromImage(oImage, ImageFormat.Png);
                     break;
                  
                  default:
                     return 0;
               }

               return aryImage.Length;
            }
         }
         catch (Exception exc)
         {
            HandleTheError("UPDATER - Utility_Download_ImageSize", exc, false);

            return 0;
         }
      }

      /// <summary>
      /// Returns a downloaded file.
      /// </summary>
      /// <param name="sURL">Complete URL</param>
      /// <returns>If there are errors, null is returned.</returns>
      public static byte[] Utility_Download_BinaryData(string sURL, int iTimeoutInSeconds)
      {
         byte[] aryBinaryData = null;

         try
         {
            System.Net.WebRequest wrq = System.Net.WebRequest.Create(sURL);
            wrq.Timeout = iTimeoutInSeconds * 1000;

            System.Net.WebResponse wrs = wrq.GetResponse();
            System.IO.Stream stream = wrs.GetResponseStream();
            System.IO.MemoryStream ms = new System.IO.MemoryStream();

            byte[] buffer = new byte[4096];
            int bytesRead = 0;

            // Reads in 4096-byte chunks until Read returns 0. The last pass writes zero bytes,
            // which adds nothing to the buffer.
            do
            {
               bytesRead = stream.Read(buffer, 0, buffer.Length);
               ms.Write(buffer, 0, bytesRead);
            } while (bytesRead != 0);

            // ToArray copies out exactly the bytes written, whatever the chunk sizes were.
            aryBinaryData = ms.ToArray();

            if (ms != null)
            {
               ms.Close();
               ms = null;
            }

            if (stream != null)
            {
               stream.Close();
               stream = null;
            }

            if (wrs != null)
            {
               wrs = null;
            }
         }
         catch (Exception exc)
         {
            HandleTheError("UPDATER - Utility_Download_BinaryData", exc, false);

            aryBinaryData = null;
         }

         return aryBinaryData;
      }

      private static void Utility_AddToBadSitesList(string sBadURL)
      {
         string sDelimiterType = "";

         if (sBadURL.Contains(".com"))
         {
            sDelimiterType = ".com";
         }
         else if (sBadURL.Contains(".gov"))
         {
            sDelimiterType = ".gov";
         }
         else if (sBadURL.Contains(".mil"))
         {
            sDelimiterType = ".mil";
         }
         else if (sBadURL.Contains(".edu"))
         {
            sDelimiterType = ".edu";
         }
         else if (sBadURL.Contains(".org"))
         {
            sDelimiterType = ".org";
         }
         else if (sBadURL.Contains(".us"))
         {
            sDelimiterType = ".us";
         }

         if (sDelimiterType.Length > 0)
         {
            // IndexOf finds the first occurrence of the domain text, so the cut happens at its
            // first appearance anywhere in the URL.
            sBadURL = SubString_Left(sBadURL, sBadURL.IndexOf(sDelimiterType) + sDelimiterType.Length);

            // Duplicates are detected by a substring search over the whole list text, so a site
            // already in the list is not counted twice.
            if (!m_sUpdateError_BadSitesList.Contains(sBadURL))
            {
               m_sUpdateError_BadSitesList = m_sUpdateError_BadSitesList + sBadURL + g_LF;
               m_iUpdateErrorCount_BadWebsites = (m_iUpdateErrorCount_BadWebsites + 1);

               // From the fourth distinct bad site on, each new one triggers a fresh connectivity
               // check. An Offline result switches the mode to Update_ConnectionProblem, which
               // makes the status-checking download helpers return early.
               if (m_iUpdateErrorCount_BadWebsites >= 4)
               {
                  // re-verify Internet status, just in case it is ever-so-barely still active just enough to fail at 4x 
                  CheckInternetConnection();

                  if (m_iStatus_InternetConnection == enumStatus_InternetConnection.Offline)
                  {
                     m_iStatus_CurrentMode = enumStatus_CurrentMode.Update_ConnectionProblem;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Removes HTML from text data.
      /// </summary>
      /// <param name="sRawData">The HTML-infested text.</param>
      /// <param name="bRetainURLs">Converts an HTML linked hyperlink to a textual URL, otherwise removes it.</param>
      /// <returns></returns>
      private static string Utility_RemoveHTML(string sRawData, bool bRetainURLs)
      {
         int iExcluded;
         string sCurHTMLTag,
                sFormattedData;
         string sContents = "";

         try
         {
            // Each tag is replaced in its lowercase and all-uppercase spellings only. Mixed case
            // such as "</P>" is matched by the upper-case pass, but "</pArA>"-style spellings are
            // not.
            sCurHTMLTag = "</p>";
            // Paragraph and list endings become a blank line (two line feeds), while the
            // line-break and list-item replacements below give a single line feed.
            sRawData = sRawData.Replace(sCurHTMLTag, g_LF + g_LF);
            sRawData = sRawData.Replace(sCurHTMLTag.ToUpper(), g_LF + g_LF);

            sCurHTMLTag = "</ul>";
            sRawData = sRawData.Replace(sCurHTMLTag, g_LF + g_LF);
            sRawData = sRawData.Replace(sCurHTMLTag.ToUpper(), g_LF + g_LF);

            sCurHTMLTag = "<br />";
            sRawData = sRawData.Replace(sCurHTMLTag, g_LF);
            sRawData = sRawData.Replace(sCurHTMLTag.ToUpper(), g_LF);

            sCurHTMLTag = "<br>";
            sRawData = sRawData.Replace(sCurHTMLTag, g_LF);
            sRawData = sRawData.Replace(sCurHTMLTag.ToUpper(), g_LF);

            sCurHTMLTag = "</li>";
            sRawData = sRawData.Replace(sCurHTMLTag, g_LF);
            sRawData = sRawData.Replace(sCurHTMLTag.ToUpper(), g_LF);

            sCurHTMLTag = "&middot;";
            sRawData = sRawData.Replace(sCurHTMLTag, "");
            sRawData = sRawData.Replace(sCurHTMLTag.ToUpper(), "");

            // These two stray characters are removed or turned into an apostrophe without any
            // decoding.
            sCurHTMLTag = "�";
            sRawData = sRawData.Replace(sCurHTMLTag, "");

            sCurHTMLTag = "â";
            sRawData = sRawData.Replace(sCurHTMLTag, "'");

            sCurHTMLTag = "&ndash;";
            sRawData = sRawData.Replace(sCurHTMLTag, "--");
            sRawData = sRawData.Replace(sCurHTMLTag.ToUpper(), "--");

            sCurHTMLTag = "&nbsp;";
            sRawData = sRawData.Replace(sCurHTMLTag, "");
            sRawData = sRawData.Replace(sCurHTMLTag.ToUpper(), "");

            sCurHTMLTag = "&quot;";
            sRawData = sRawData.Replace(sCurHTMLTag, "\"");
            sRawData = sRawData.Replace(sCurHTMLTag.ToUpper(), "\"");

            sCurHTMLTag = "&rsquo;";
            sRawData = sRawData.Replace(sCurHTMLTag, "'");
            sRawData = sRawData.Replace(sCurHTMLTag.ToUpper(), "'");

            // "&amp;" is decoded after the other named entities here. So "&amp;nbsp;" becomes the
            // literal "&nbsp;" and is not decoded a second time.
            sCurHTMLTag = "&amp;";
            sRawData = sRawData.Replace(sCurHTMLTag, "&");
            sRawData = sRawData.Replace(sCurHTMLTag.ToUpper(), "&");

            sCurHTMLTag = "&lt;";
            sRawData = sRawData.Replace(sCurHTMLTag, "");
            sRawData = sRawData.Replace(sCurHTMLTag.ToUpper(), "");

            // Only the lowercase "&gt;" is replaced, and it becomes the two characters quote and
            // greater-than, as written.
            sCurHTMLTag = "&gt;";
            sRawData = sRawData.Replace(sCurHTMLTag, "\">");

            // fix any of the remaining hex codes to decimal ... must be at bottom of list
            sRawData = ReplaceExtendedCharactersHTML(sRawData);

            // Turns backslash-escaped quotes into plain quotes.
            sRawData = sRawData.Replace("\\\"", "\"");

            // Repeatedly takes the first "<...>" piece still in the text and removes every
            // occurrence of it, until no tag remains. The closing ">" is appended to rebuild the
            // full tag text before it is matched.
            while (true)
            {
               sCurHTMLTag = SubString_ExtractPiece(sRawData, "<", ">", false);

               if (sCurHTMLTag.Length == 0)
               {
                  break;
               }

               sCurHTMLTag = sCurHTMLTag + ">";

               // The | joins the two case spellings before && is applied, so URLs are kept only
               // when bRetainURLs is true and the tag opens a lowercase or uppercase anchor.
               if (bRetainURLs && (sCurHTMLTag.Contains("<a href=")) | (sCurHTMLTag.Contains("<A HREF=")))
               {
                  string sEndHTMLTag = "</a>";
                  // Takes the text between this opening tag and the closing "</a>", trying the
                  // uppercase "</A>" when the lowercase form finds nothing.
                  sFormattedData = SubString_ExtractPiece(sRawData, sCurHTMLTag, sEndHTMLTag, false);

                  // try all caps
                  if (sFormattedData.Length == 0)
                  {
                     sEndHTMLTag = sEndHTMLTag.ToUpper();
                     sFormattedData = SubString_ExtractPiece(sRawData, sCurHTMLTag, sEndHTMLTag, false);
                  }

                  if (sFormattedData.Length > 0)
                  {
                     sFormattedData = sFormattedData + sEndHTMLTag;

                     string sHTMLLinkDisplayText = SubString_ExtractPiece(sFormattedData, ">", "</", true);
                     // Extracts the link target from a quoted href first, then tries the uppercase
                     // quoted form. It then tries the unquoted forms, which run to the tag's
                     // closing ">".
                     string sHTMLLinkURL = SubString_ExtractPiece(sFormattedData, "<a href=\"", "\"", true);

                     // try quick search for all caps
                     if (sHTMLLinkURL.Length == 0)
                     {
                        sHTMLLinkURL = SubString_ExtractPiece(sFormattedData, "<A HREF=\"", "\"", true);
                     }

                     // try without quotation marks
                     if (sHTMLLinkURL.Length == 0)
                     {
                        sHTMLLinkURL = SubString_ExtractPiece(sFormattedData, "<a href=", ">", true);
                     }

                     // try all caps
                     if (sHTMLLinkURL.Length == 0)
                     {
                        sHTMLLinkURL = SubString_ExtractPiece(sFormattedData, "<A HREF=", ">", true);
                     }

                     // The whole anchor is replaced by "display text: url". For example, an anchor
                     // showing "Details" linked to a page becomes "Details: " followed by that
                     // page's address.
                     sRawData = sRawData.Replace(sFormattedData, sHTMLLinkDisplayText + ": " + sHTMLLinkURL);
                  } // len() > 0
                  else
                  {
                     // An anchor with no closing tag is treated like any other tag: only the
                     // opening tag is removed.
                     sRawData = sRawData.Replace(sCurHTMLTag, "");
                  }
               } // bRetainURLs
               else
               {
                  sRawData = sRawData.Replace(sCurHTMLTag, "");
               } // not bRetainURLs
            }

            // Clears any remaining anchor-closing fragments that the tag loop left in the text.
            sRawData = sRawData.Replace("/a>", "");

            sRawData = sRawData.Replace("Visit the http", "Visit http");

            sRawData = sRawData.Replace("  .", ".");
            sRawData = sRawData.Replace(" .", ".");

            // Collapses space runs from the longest length down in single passes. For example, ten
            // spaces become two after the nine-space step and then one after the final two-space
            // step.
            sRawData = sRawData.Replace("         ", " ");
            sRawData = sRawData.Replace("        ", " ");
            sRawData = sRawData.Replace("       ", " ");
            sRawData = sRawData.Replace("      ", " ");
            sRawData = sRawData.Replace("     ", " ");
            sRawData = sRawData.Replace("    ", " ");
            sRawData = sRawData.Replace("   ", " ");
            sRawData = sRawData.Replace("  ", " ");

            // Removes spaces that sit directly before or after a line feed.
            sRawData = sRawData.Replace(" " + g_LF, g_LF);
            sRawData = sRawData.Replace(g_LF + " ", g_LF);

            // Cuts every run of four line feeds to two, repeating until none remain. The loop
            // below then cuts runs of three, so no more than one blank line survives. For example,
            // five line feeds become three, then two.
            while (true)
            {
               iExcluded = sRawData.IndexOf(g_LF + g_LF + g_LF + g_LF);

               if (iExcluded == -1)
               {
                  break;
               }
               else
               {
                  sRawData = SubString_Left(sRawData, iExcluded) + g_LF + g_LF + SubString_Right(sRawData, sRawData.Length - (iExcluded + 4));
               }
            }

            while (true)
            {
               iExcluded = sRawData.IndexOf(g_LF + g_LF + g_LF);

               if (iExcluded == -1)
               {
                  break;
               }
               else
               {
                  sRawData = SubString_Left(sRawData, iExcluded) + g_LF + g_LF + SubString_Right(sRawData, sRawData.Length - (iExcluded + 3));
               }
            }

            sContents = sRawData.Trim();
         }
         catch (Exception exc)
         {
            HandleTheError("UPDATER - Utility_RemoveHTML", exc, false);
         }

         return sContents;
      }

      /// <summary>
      /// Wraps text by inserting the prefix before a word once the running line length would reach
      /// the limit. Text no longer than the limit is returned unchanged. For example, with a limit
      /// of 10, "aaaa bbbb cccc dddd" becomes "aaaa bbbb " + prefix + "cccc dddd". An exception
      /// returns "".
      /// </summary>
      private static string SplitTextMultipleLines(string sData, int iMaxCharactersPerLine, string sSplitNewlineCharactersPrefix)
      {
         string[] aryData;
         string sReturn = "";

         try
         {
            string sPartial = "";

            if (sData.Length > iMaxCharactersPerLine)
            {
               // Splits on single spaces only, so consecutive spaces produce empty words that
               // still add a space each.
               aryData = sData.Split(' ');

               foreach (string sWord in aryData)
               {
                  if ((sPartial.Length + sWord.Length) < iMaxCharactersPerLine)
                  {
                     sReturn = sReturn + sWord + ' ';
                     sPartial = sPartial + sWord + ' ';
                  }
                  else
                  {
                     // A word that would reach the limit starts a new line after the prefix. The
                     // running length is then reset to zero, so that word itself is not counted
                     // toward the new line.
                     sReturn = sReturn + sSplitNewlineCharactersPrefix + sWord + ' ';
                     sPartial = "";
                  }
               }

               // Drops the trailing space added after the last word.
               sReturn = sReturn.TrimEnd();
            }
            else
            {
               sReturn = sData;
            }
         }
         catch
         {
            sReturn = "";
         }

         return sReturn;
      }

      /// <summary>
      /// Converts one time zone format to another, and removes the "UTC" that RSS-CAP encodes for events using the UTC time zone.
      /// </summary>
      /// <param name="sUnformattedDateTime"></param>
      /// <param name="oAlertGrouping">Overview-Global, Overview-United States, Locations-Global or Locations-United States</param>
      /// <param name="bIncludeFormattedTimeStamp">true/false</param>
      /// <returns></returns>
      private static string Utility_Format_DateTime(string sUnformattedDateTime, enumAlertGrouping oAlertGrouping, bool bIncludeFormattedTimeStamp)
      {
         int i;
         double dAdd_Hours = 0;
         string sContents = "";
         string sTimeZoneTag = "";
         string sPart1, sPart2;

         try
         {
            switch (oAlertGrouping)
            {
               case enumAlertGrouping.Overview_Global:
               case enumAlertGrouping.Overview_UnitedStates:
                  dAdd_Hours = m_dLocal_TimeZoneOffsetFromUTC;
                  sTimeZoneTag = m_sLocal_TimeZoneTag;
                  break;

               case enumAlertGrouping.Locations_Global:
                  dAdd_Hours = Utility_TimeZone_Offset_Location_Global(m_sLocation_Global_TimeZone);
                  sTimeZoneTag = Utility_TimeZone_Tag_Location_Global(m_sLocation_Global_TimeZone);
                  break;

               case enumAlertGrouping.Locations_UnitedStates:
                  dAdd_Hours = Utility_TimeZone_Offset_Location_UnitedStates(m_sLocation_UnitedStates_StateCode, m_sLocation_UnitedStates_TimeZone);
                  sTimeZoneTag = Utility_TimeZone_Tag_Location_UnitedStates(m_sLocation_UnitedStates_StateCode, m_sLocation_UnitedStates_TimeZone, false);
                  break;
            }

            // Strips the trailing time zone markers (" GMT", then a final "Z") so that only the
            // date and time remain to be parsed.
            sUnformattedDateTime = sUnformattedDateTime.Replace(" GMT", ""); // (NWS internal format sometimes)

            // remove the trailing "Z" UTC designator
            if (SubString_Right(sUnformattedDateTime, 1) == "Z")
            {
               sUnformattedDateTime = SubString_Left(sUnformattedDateTime, sUnformattedDateTime.Length - 1);
            }

            bool bHadTheExtension = false;
            // A "T-OK" suffix is removed and remembered. It suppresses the offset in both parsing
            // branches below.
            if (SubString_Right(sUnformattedDateTime, 4) == "T-OK")
            {
               sUnformattedDateTime = SubString_Left(sUnformattedDateTime, sUnformattedDateTime.Length - 4);
               bHadTheExtension = true;
            }
               
            // Values that start with "#" are parsed with the current culture, not the fixed
            // English-US culture used in the other branch.
            if (SubString_Left(sUnformattedDateTime, 1) == "#")
            {
               DateTime dt = DateTime.Parse(sUnformattedDateTime);

               if (!bHadTheExtension)
               {
                  dt = dt.AddHours(dAdd_Hours);
               }

               string sFormattedDateTime = dt.ToString();
               sContents = DateTime.Parse(sFormattedDateTime).ToString("dddd, MMMM d yyyy") + (bIncludeFormattedTimeStamp ? " - " + DateTime.Parse(sFormattedDateTime).ToString("h:mm tt ") + sTimeZoneTag : "");
            }
            else // NWS date formatted code
            {
               // <TAG>YYYY-MM-DDTHH:MM:SS-CS</TAG>
               i = sUnformattedDateTime.IndexOf("T");
               sPart1 = SubString_Left(sUnformattedDateTime, i);
               sPart2 = SubString_Right(sUnformattedDateTime, sUnformattedDateTime.Length - (i + 1));

               // Reorders "YYYY-MM-DD" into "MM-DD-YYYY" by moving everything after the first
               // hyphen to the front and appending the four-digit year, so it parses under the
               // English-US culture.
               i = sPart1.IndexOf("-");
               sPart1 = SubString_Right(sPart1, sPart1.Length - (i + 1)) + "-" + SubString_Left(sPart1, 4);

               // A time of exactly midnight is shown as "12:00 AM" with no offset applied. The
               // zone tag is added whether or not bIncludeFormattedTimeStamp is set.
               if (sPart2 == "00:00:00")
               {
                  sContents = DateTime.Parse(sPart1, g_oCulture_EnglishUS).ToString("dddd, MMMM d yyyy") + " - 12:00 AM " + sTimeZoneTag;
               }
               else
               {
                  if (!bHadTheExtension)
                  {
                     // Reads the value as UTC first, then adds the target zone's
                     // offset in hours. Example: a time parsed as UTC with offset -5 shows five
                     // hours earlier.
                     DateTime dt = DateTime.Parse(sPart1 + " " + sPart2, g_oCulture_EnglishUS, System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal);
                     dt = dt.AddHours(dAdd_Hours);
                     sUnformattedDateTime = dt.ToString();
                  }
                  else
                  {
                     // With the "T-OK" marker the time is taken as written and not shifted.
                     sUnformattedDateTime = DateTime.Parse(sPart1 + " " + sPart2, g_oCulture_EnglishUS).ToString();
                  }

                  // For location groupings, seconds are removed from the intermediate text. The
                  // text is then parsed again below, so seconds no longer play a part.
                  switch (oAlertGrouping)
                  {
                     case enumAlertGrouping.Locations_Global:
                     case enumAlertGrouping.Locations_UnitedStates:

                        // drops the seconds
                        sUnformattedDateTime = sUnformattedDateTime.Replace(":00 ", " ");
                        break;
                  }

                  sContents = DateTime.Parse(sUnformattedDateTime).ToString("dddd, MMMM d yyyy") + (bIncludeFormattedTimeStamp ? " - " + DateTime.Parse(sUnformattedDateTime).ToString("h:mm tt ") + sTimeZoneTag : "");
               }
            }

            // Normalizes culture-specific "a.m."/"p.m." designators to "AM"/"PM".
            sContents = sContents.Replace(" a.m.", " AM");
            sContents = sContents.Replace(" p.m.", " PM");
         }
         catch (Exception exc)
         {
            HandleTheError("UPDATER - Utility_Format_DateTime", exc, false);

            sContents = "Unknown";
         }

         return sContents;
      }

      /// <summary>
      /// Sets local time zone information which is stored in global variables.
      /// </summary>
      private static void Utility_TimeZone_Local_LoadAttributes()
      {
         try
         {
            DateTime dtNow = DateTime.Now;

            System.TimeZone oTZ = System.TimeZone.CurrentTimeZone;
            string sCurTimeZoneName = m_sLocal_TimeZoneName;

            // The offset is taken at the current moment, so it already includes any daylight shift
            // (for example, -4 rather than -5 during Eastern daylight time).
            m_dLocal_TimeZoneOffsetFromUTC = oTZ.GetUtcOffset(dtNow).TotalHours;
            m_sLocal_TimeZoneName = oTZ.StandardName;

            if (oTZ.IsDaylightSavingTime(dtNow))
            {
               m_sLocal_TimeZoneName = oTZ.DaylightName;
            }

            m_sLocal_TimeZoneTag = m_sLocal_TimeZoneName;

            if (!m_bIsChanged_LocalTime)
            {
               if (sCurTimeZoneName != m_sLocal_TimeZoneName)
               {
                  m_bIsChanged_LocalTime = true;
               }
               else
               {
                  m_bIsChanged_LocalTime = false;
               }
            }
         }
         catch
         {
            // no message
         }
      }

      /// <summary>
      /// Gets the UTC offset for a time zone name.
      /// </summary>
      /// <param name="sTimeZoneName">The long time zone name.</param>
      /// <returns>Offset in hours.</returns>
      public static double Utility_TimeZone_Offset_Location_Global(string sTimeZoneName)
      {
         double dReturn = 0;

         try
         {
            foreach (OlsonTimeZone oOlsonTZ in oOlsonTimeZones)
            {
               if (oOlsonTZ.ZoneName_Olson.Replace("_", " ").Contains(sTimeZoneName))
               {
                  System.TimeZoneInfo oLookupTZ = System.TimeZoneInfo.FindSystemTimeZoneById(oOlsonTZ.ZoneName_Windows);

                  dReturn = oLookupTZ.BaseUtcOffset.TotalHours;

                  // In daylight time the base offset is moved one hour forward.
                  if (oLookupTZ.SupportsDaylightSavingTime && oLookupTZ.IsDaylightSavingTime(DateTime.Now))
                  {
                     dReturn = dReturn + 1;
                  }

                  break;
               }
            }
         }
         catch (Exception exc)
         {
            HandleTheError("UPDATER - Utility_TimeZone_Offset_Location_Global", exc, false);
         }

         return dReturn;
      }

      /// <summary>
      /// Gets the time zone tag for a time zone name.
      /// </summary>
      /// <param name="sTimeZoneName">The long time zone name.</param>
      /// <returns>Time zone tag.</returns>
      public static string Utility_TimeZone_Tag_Location_Global(string sTimeZoneName)
      {
         string sContents = sTimeZoneName;

         try
         {
            foreach (OlsonTimeZone oOlsonTZ in oOlsonTimeZones)
            {
               if (oOlsonTZ.ZoneName_Olson.Replace("_", " ").Contains(sTimeZoneName))
               {
                  System.TimeZoneInfo oLookupTZ = System.TimeZoneInfo.FindSystemTimeZoneById(oOlsonTZ.ZoneName_Windows);

                  sContents = oLookupTZ.StandardName;

                  if (oLookupTZ.SupportsDaylightSavingTime && oLookupTZ.IsDaylightSavingTime(DateTime.Now))
                  {
                     sContents = oLookupTZ.DaylightName;
                  }

                  break;
               }
            }
         }
         catch (Exception exc)
         {
            HandleTheError("UPDATER - Utility_TimeZone_Tag_Location_Global", exc, false);
         }

         return sContents;
      }

      /// <summary>
      /// Gets the UTC offset for a US state/territory.
      /// </summary>
      /// <param name="sLocation_StateCode">2-character abbreviation</param>
      /// <param name="sLocation_TimeZone">3-character daylight saving time</param>
      /// <returns>Offset in hours</returns>
      public static double Utility_TimeZone_Offset_Location_UnitedStates(string sLocation_StateCode, string sLocation_TimeZone)
      {
         DateTime dtNow = DateTime.Now;
         double dReturn = 0;
         bool bSupportsDaylightSavingTime = true;

         // A substring test against the list of places that stay on standard time. Any code found
         // in it disables the daylight check.
         if ("AZ|GU|HI|PR|VI".Contains(sLocation_StateCode))
         {
            bSupportsDaylightSavingTime = false;
         }

         switch (sLocation_TimeZone)
         {
            // These codes have fixed offsets. Only the zones below that query a Windows zone ever
            // change with daylight time.
            case "AST":
               dReturn = -4;
               break;

            case "EST":
               // When daylight time is disabled, && short-circuits and the Windows zone is never
               // looked up.
               if (bSupportsDaylightSavingTime && System.TimeZoneInfo.FindSystemTimeZoneById("Eastern Standard Time").IsDaylightSavingTime(dtNow))
               {
                  dReturn = -4;
               }
               else
               {
                  dReturn = -5;
               }
                  break;

            case "CST":
               if (bSupportsDaylightSavingTime && System.TimeZoneInfo.FindSystemTimeZoneById("Central Standard Time").IsDaylightSavingTime(dtNow))
               {
                  dReturn = -5;
               }
               else
               {
                  dReturn = -6;
               }
               break;

            case "MST":
               if (bSupportsDaylightSavingTime && System.TimeZoneInfo.FindSystemTimeZoneById("Mountain Standard Time").IsDaylightSavingTime(dtNow))
               {
                  dReturn = -6;
               }
               else
               {
                  dReturn = -7;
               }
               break;

            case "PST":
               if (bSupportsDaylightSavingTime && System.TimeZoneInfo.FindSystemTimeZoneById("Pacific Standard Time").IsDaylightSavingTime(dtNow))
               {
                  dReturn = -7;
               }
               else
               {
                  dReturn = -8;
               }
               break;

            case "AKST":
               if (bSupportsDaylightSavingTime && System.TimeZoneInfo.FindSystemTimeZoneById("Alaskan Standard Time").IsDaylightSavingTime(dtNow))
               {
                  dReturn = -8;
               }
               else
               {
                  dReturn = -9;
               }
               break;

            case "HAST":
               if (bSupportsDaylightSavingTime && System.TimeZoneInfo.FindSystemTimeZoneById("Aleutian Standard Time").IsDaylightSavingTime(dtNow))
               {
                  dReturn = -9;
               }
               else
               {
                  dReturn = -10;
               }
               break;

            case "HST":
               dReturn = -10;
               break;

            case "SST":
               dReturn = -11;
               break;

            // GST is the only positive offset in this table.
            case "GST":
               dReturn = 10;
               break;
         }

         return dReturn;
      }

   }
}
