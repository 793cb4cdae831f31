/*
 * Builds one entry for the taskbar notification window from an alert's name and location. The
 * constructor shortens both texts for display and decodes an embedded PNG icon. It records the
 * alert in Program.g_sTaskbarNotifyWindow_Alerts_Added and packs the click data into
 * ClickProperties, which wpfTaskbarNotify.Item_Click later splits on '|'.
 */
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.IO;

namespace EarthAlerts
{
    public class NotifyObject
    {
        private ImageSource m_oAlertIconImageSource;
        public ImageSource AlertIconImageSource
        {
            get
            {
                return m_oAlertIconImageSource;
            }
            set
            {
                m_oAlertIconImageSource = value;
            }
        }

        private string m_sAlertLocation = "";
        public string AlertLocation
        {
            get
            {
                return m_sAlertLocation;
            }
            set
            {
                m_sAlertLocation = value;
            }
        }

        private string m_sAlertName = "";
        public string AlertName
        {
            get
            {
                return m_sAlertName;
            }
            set
            {
                m_sAlertName = value;
            }
        }

        private string m_sClickProperties = "";
        public string ClickProperties
        {
            get
            {
                return m_sClickProperties;
            }
            set
            {
                m_sClickProperties = value;
            }
        }

        public NotifyObject(int iActivityIndex, string sAlertLocation, bool bAlertAssociatedWithUnitedStatesLocation, string sAlertName)
        {
            //we have to do this to ensure we are not repoting this alert type for this location again
            string sCheckForAlertStats = (sAlertName + ">" + sAlertLocation + "|");

            m_sAlertLocation = sAlertLocation;
            // Over 40 characters, the text is cut with Program.SubString_Left to 40, trimmed and
            // followed by "..."; 40 or fewer stay as given.
            if (m_sAlertLocation.Length > 40)
            {
                m_sAlertLocation = Program.SubString_Left(m_sAlertLocation, 40).Trim() + "...";
            }

            m_sAlertName = sAlertName;
            if (m_sAlertName.Length > 40)
            {
                m_sAlertName = Program.SubString_Left(m_sAlertName, 40).Trim() + "...";
            }
            // The line break is added after the length check, so the displayed name, and any key
            // built later from AlertName, ends with Program.g_LF.
            m_sAlertName += Program.g_LF;

            // Update notices pick their icon by location text, all other alerts by name; an empty
            // filename leaves the icon null.
            string sAlertIconFilename = UPDATER.Get_AlertIcon_Filename((sAlertLocation.ToUpper().Contains("UPDATE AVAILABLE")) ? sAlertLocation : sAlertName, false);
            if (sAlertIconFilename.Length > 0)
            {
                Stream s = GetType().Assembly.GetManifestResourceStream(sAlertIconFilename);
                // A filename with no matching embedded resource also leaves the icon null;
                // otherwise the PNG's first frame is used.
                if(s != null)
                {
                    PngBitmapDecoder PngDecoder = new PngBitmapDecoder(s, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.Default);
                    m_oAlertIconImageSource = PngDecoder.Frames[0];
                }
                s = null;
            }

            // The key uses the untruncated name and location, e.g. "Flood Warning>Dallas|".
            Program.g_sTaskbarNotifyWindow_Alerts_Added += sCheckForAlertStats;

            // Gives e.g. "3|True|Flood Warning", using the full name rather than the shortened
            // one.
            m_sClickProperties = iActivityIndex.ToString() + "|" + bAlertAssociatedWithUnitedStatesLocation.ToString() + "|" + sAlertName;
        }
    }
}
