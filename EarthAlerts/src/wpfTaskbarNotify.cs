/*
 * Shows the notification window that lists NotifyObject entries and reports which one the user
 * clicked. Callers add entries through NotifyContent. Its getter trims the list to the configured
 * maximum and drops alerts already shown, and it keeps the shown keys in
 * Program.g_sTaskbarNotifyWindow_Alerts_Displayed. SetHeight sizes the window from the entry count
 * and ResetIt empties the list for the next batch. A click on an entry's hyperlink fills the
 * Selected properties, raises ItemClick and hides the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Collections.ObjectModel;
using System.IO;

namespace EarthAlerts
{
    public partial class wpfTaskbarNotify : TaskbarNotify
    {
        /// <summary>
        /// Set only by the NotifyContent getter and by ResetIt; the three selection fields below
        /// are set only by Item_Click.
        /// </summary>
        protected bool m_bIsFull = false;
        protected int m_iSelectedIndex = 0;
        protected bool m_bSelectedIsUnitedStatesLocation = false;
        protected string m_sSelectedAlertName = "";

        public event EventHandler ItemClick;

        public wpfTaskbarNotify() : base()
        {
            InitializeComponent();
            
            ///set the logo
            Stream s = GetType().Assembly.GetManifestResourceStream("EarthAlerts.app_images.Application_Main.png");
            if(s != null)
            {
                PngBitmapDecoder PngDecoder = new PngBitmapDecoder(s, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.Default);
                ImageSource PngSource = PngDecoder.Frames[0];

                // Raises the 32-pixel logo by 6 pixels; when the resource is missing the image is
                // left unchanged.
                imgApplicationIcon.Margin = new Thickness(0, -6d, 0, 0);
                imgApplicationIcon.Height = 32;
                imgApplicationIcon.Width = 32;
                imgApplicationIcon.Source = PngSource;
            }
            s = null;

            //Set the close button
            s = GetType().Assembly.GetManifestResourceStream("EarthAlerts.app_images.TaskbarNotify_CloseButton.png");
            if(s != null)
            {
                PngBitmapDecoder PngDecoder = new PngBitmapDecoder(s, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.Default);
                ImageSource PngSource = PngDecoder.Frames[0];
                imgCloseButton.Source = PngSource;
            }
            s = null;
            
            // Shows e.g. "Version 2.1.0", built from three parts of Program.g_oApplicationInfo.
            lblVersionNumber.Content = "Version " +
                Program.g_oApplicationInfo.ProductMajorPart.ToString() + "." +
                Program.g_oApplicationInfo.ProductMinorPart.ToString() + "." +
                Program.g_oApplicationInfo.ProductBuildPart.ToString();
        }

        public bool IsFull
        {
            get
            {
                return m_bIsFull;
            }
        }

        public int SelectedIndex
        {
            get
            {
                return m_iSelectedIndex;
            }
        }

        public bool SelectedIsUnitedStatesLocation
        {
            get
            {
                return m_bSelectedIsUnitedStatesLocation;
            }
        }

        public string SelectedAlertName
        {
            get
            {
                return m_sSelectedAlertName;
            }
        }

        public void SetHeight()
        {
            // Reads the field rather than NotifyContent, so sizing does not run the getter's
            // checks; an empty list leaves the height unchanged.
            if(notifyContent.Count > 0)
            {
                int iBase = 110;
                int iItemHeight = 0;

                //These are hard-coded so its got a flavor of, but it works...
                switch(notifyContent.Count)
                {
                case 1:
                    iItemHeight = 20;
                    break;

                case 2:
                case 3:
                case 4:
                    //Counts above 10 (max = 20) use the last formula
                    iItemHeight = 40 + ((notifyContent.Count - 1) * 3);
                    break;

                case 5:
                case 6:
                case 7:
                    iItemHeight = 42 + ((notifyContent.Count - 1) * 2);
                    break;

                case 8:
                case 9:
                case 10:
                default:
                    iItemHeight = 44 + ((notifyContent.Count - 1));
                    break;
                }

                // Height is 110 plus count times item height: 1 gives 130, 3 gives 110+3×46=248, 6
                // gives 110+6×52=422, and 10 gives 110+10×53=640. Above 10 the item height keeps
                // using the last formula.
                this.Height = iBase + ((notifyContent.Count) * (iItemHeight));
            }
        }

        public void ResetIt()
        {
            // Clears the added keys but not Program.g_sTaskbarNotifyWindow_Alerts_Displayed, so
            // alerts already shown stay filtered after a reset.
            Program.g_sTaskbarNotifyWindow_Alerts_Added = "";
            m_bIsFull = false;
            // Going through the property runs the getter's check once more before the list is
            // cleared.
            NotifyContent.Clear();
            // The setting is in seconds; e.g. 10 gives 10000 milliseconds.
            StayOpenMilliseconds = USER.Notify_Visual_DisplayNotificationWindow_HowLongToDisplay * 1000; //re-set the amount of time to stay open
        }

        //-----------------------------------------------------------------------------
        private ObservableCollection<NotifyObject> notifyContent;
        public ObservableCollection<NotifyObject> NotifyContent
        {
            get
            {
                try
                {
                    // The first read creates the list through the setter, so it returns an empty
                    // list rather than null.
                    if(notifyContent == null)
                    {
                        NotifyContent = new ObservableCollection<NotifyObject>();
                    }

                    int iCount = notifyContent.Count;
                    if (iCount > 0)
                    {
                        //alert is full only if we have more than we can handle
                        m_bIsFull = iCount > USER.Notify_Visual_DisplayNotificationWindow_MaximumAlertsToDisplay;

                        int iLastItem = (iCount - 1);
                        // The key is built from the stored, shortened AlertName (ending in
                        // Program.g_LF) and AlertLocation, so it can differ from the key
                        // NotifyObject adds to the added list.
                        string sCheckForAlertStats = (notifyContent[iLastItem].AlertName + ">" + notifyContent[iLastItem].AlertLocation + "|");

                        // Prefixing "|" makes a key match only a whole entry, so "Flood>Dallas|"
                        // is not found inside "Flash Flood>Dallas|". Only the last item is
                        // checked, and each read checks whatever item is last at that moment.
                        if((m_bIsFull & (iCount > USER.Notify_Visual_DisplayNotificationWindow_MaximumAlertsToDisplay)) | ("|" + Program.g_sTaskbarNotifyWindow_Alerts_Displayed).Contains("|" + sCheckForAlertStats))
                        {
                            //if we are full or this alert is already displayed, remove the last alert from the list
                            notifyContent.RemoveAt(iLastItem); //remove last item
                        }
                        else
                        {
                            Program.g_sTaskbarNotifyWindow_Alerts_Displayed += sCheckForAlertStats;
                        }
                    }
                }
                catch
                {
                }

                // Any exception in the checks is ignored and the list is returned as it stands.
                return notifyContent;
            }
            set
            {
                notifyContent = value;
            }
        }
        //-----------------------------------------------------------------------------

        private void Item_Click(object sender, System.EventArgs e)
        {
            //added to handle click on activity
            var hyper = sender as Hyperlink;
            if (hyper == null)
                return;

            NotifyObject oNotityObj = hyper.Tag as NotifyObject;
            if(oNotityObj != null)
            {
                // Expects "index|bool|name" from NotifyObject.ClickProperties; a name that itself
                // contains '|' is split further, and only its first piece reaches
                // SelectedAlertName.
                string[] sClickProperties = oNotityObj.ClickProperties.Split(new char[] { '|' });

                m_iSelectedIndex = int.Parse(sClickProperties[0].ToString());
                m_bSelectedIsUnitedStatesLocation = bool.Parse(sClickProperties[1].ToString());
                m_sSelectedAlertName = sClickProperties[2].ToString();
                // The selection is stored before the event so handlers can read the three Selected
                // properties; the event is raised without a null check, so a handler must be
                // attached before any click.
                ItemClick(this, new System.EventArgs());
                HideIt();
            }
        }

        private void HideButton_Click(object sender, System.EventArgs e)
        {
            // Closes the window without changing the current selection.
            HideIt();
        }
    }
}
