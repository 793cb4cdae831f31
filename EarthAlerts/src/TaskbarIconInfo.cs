/*
 * Drives a borderless popup form, kept as one shared static instance, that shows the program's
 * version, connection state, active alert count, most significant alert and the first location's
 * current weather next to a notification-area icon position. StartIt must run first because every
 * other static entry point returns early while the instance is null. ShowIt clears and refills all
 * the labels, stores the icon position and sets the height. UpdateIt then writes the status
 * message, widens the form to fit the widest label and makes it visible. HideIt and KillIt hide or
 * dispose the instance; the statics m_bIsActive and the icon coordinates carry state between these
 * calls.
 */
#pragma warning disable 436
using System;
using System.Windows.Forms;
using System.Drawing;

namespace EarthAlerts
{
    public class TaskbarIconInfo : System.Windows.Forms.Form
    {

        #region  Windows Form Designer Stuff 
        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so this branch only runs if
            // another member fills it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        internal VbPowerPack.BlendPanel bpMain;
        internal System.Windows.Forms.Label lblApplicationTitle;
        internal System.Windows.Forms.Label lblCurrentStatus;
        internal System.Windows.Forms.PictureBox pbApplicationIcon;
        internal System.Windows.Forms.Label lblActiveAlertsStatus;
        internal System.Windows.Forms.PictureBox pbCurrentConditions;
        internal System.Windows.Forms.Label lblCurrentConditions_Primary;
        internal System.Windows.Forms.Label lblLocationName;
        internal System.Windows.Forms.Label lblBuildVersion;
        internal System.Windows.Forms.PictureBox pbConnectionStatus;
        internal System.Windows.Forms.Label lblConnectionStatus;
        internal System.Windows.Forms.Label lblAlertName;
        internal System.Windows.Forms.PictureBox pbActiveAlertsStatus;
        internal System.Windows.Forms.Label lblMostSignificantAlert;
        internal System.Windows.Forms.Label lblCurrentConditions_Secondary;
        internal System.Windows.Forms.PictureBox pbAlertIcon;
        /// <summary>
        /// Every control is parented to bpMain, a gradient panel placed at (-2,-2) so its 3D border
        /// sits just outside the client area; the sample texts set here are cleared or replaced by
        /// ShowIt before the form is shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.bpMain = new VbPowerPack.BlendPanel();
            this.pbAlertIcon = new System.Windows.Forms.PictureBox();
            this.lblCurrentConditions_Secondary = new System.Windows.Forms.Label();
            this.lblMostSignificantAlert = new System.Windows.Forms.Label();
            this.lblAlertName = new System.Windows.Forms.Label();
            this.pbActiveAlertsStatus = new System.Windows.Forms.PictureBox();
            this.lblConnectionStatus = new System.Windows.Forms.Label();
            this.pbConnectionStatus = new System.Windows.Forms.PictureBox();
            this.lblBuildVersion = new System.Windows.Forms.Label();
            this.lblCurrentConditions_Primary = new System.Windows.Forms.Label();
            this.lblLocationName = new System.Windows.Forms.Label();
            this.pbCurrentConditions = new System.Windows.Forms.PictureBox();
            this.lblActiveAlertsStatus = new System.Windows.Forms.Label();
            this.pbApplicationIcon = new System.Windows.Forms.PictureBox();
            this.lblCurrentStatus = new System.Windows.Forms.Label();
            this.lblApplicationTitle = new System.Windows.Forms.Label();
            this.bpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAlertIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbActiveAlertsStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbConnectionStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCurrentConditions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbApplicationIcon)).BeginInit();
            this.SuspendLayout();
            //
            //bpMain
            //
            this.bpMain.Blend = new VbPowerPack.BlendFill(VbPowerPack.BlendStyle.BackwardDiagonal, System.Drawing.Color.CornflowerBlue, System.Drawing.Color.White);
            this.bpMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.bpMain.Controls.Add(this.pbAlertIcon);
            this.bpMain.Controls.Add(this.lblCurrentConditions_Secondary);
            this.bpMain.Controls.Add(this.lblMostSignificantAlert);
            this.bpMain.Controls.Add(this.lblAlertName);
            this.bpMain.Controls.Add(this.pbActiveAlertsStatus);
            this.bpMain.Controls.Add(this.lblConnectionStatus);
            this.bpMain.Controls.Add(this.pbConnectionStatus);
            this.bpMain.Controls.Add(this.lblBuildVersion);
            this.bpMain.Controls.Add(this.lblCurrentConditions_Primary);
            this.bpMain.Controls.Add(this.lblLocationName);
            this.bpMain.Controls.Add(this.pbCurrentConditions);
            this.bpMain.Controls.Add(this.lblActiveAlertsStatus);
            this.bpMain.Controls.Add(this.pbApplicationIcon);
            this.bpMain.Controls.Add(this.lblCurrentStatus);
            this.bpMain.Controls.Add(this.lblApplicationTitle);
            this.bpMain.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bpMain.Location = new System.Drawing.Point(-2, -2);
            this.bpMain.Name = "bpMain";
            this.bpMain.Size = new System.Drawing.Size(339, 255);
            this.bpMain.TabIndex = 4;
            //
            //pbAlertIcon
            //
            this.pbAlertIcon.BackColor = System.Drawing.Color.Transparent;
            this.pbAlertIcon.Location = new System.Drawing.Point(162, 72);
            this.pbAlertIcon.Name = "pbAlertIcon";
            this.pbAlertIcon.Size = new System.Drawing.Size(20, 20);
            this.pbAlertIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbAlertIcon.TabIndex = 58;
            this.pbAlertIcon.TabStop = false;
            //
            //lblCurrentConditions_Secondary
            //
            this.lblCurrentConditions_Secondary.AutoSize = true;
            this.lblCurrentConditions_Secondary.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentConditions_Secondary.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentConditions_Secondary.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblCurrentConditions_Secondary.Location = new System.Drawing.Point(40, 126);
            this.lblCurrentConditions_Secondary.Name = "lblCurrentConditions_Secondary";
            this.lblCurrentConditions_Secondary.Size = new System.Drawing.Size(278, 13);
            this.lblCurrentConditions_Secondary.TabIndex = 57;
            this.lblCurrentConditions_Secondary.Text = "Wind: 100 mph from the ESE | Humidity: 100%";
            this.lblCurrentConditions_Secondary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //lblMostSignificantAlert
            //
            this.lblMostSignificantAlert.AutoSize = true;
            this.lblMostSignificantAlert.BackColor = System.Drawing.Color.Transparent;
            this.lblMostSignificantAlert.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMostSignificantAlert.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.lblMostSignificantAlert.Location = new System.Drawing.Point(19, 75);
            this.lblMostSignificantAlert.Name = "lblMostSignificantAlert";
            this.lblMostSignificantAlert.Size = new System.Drawing.Size(138, 13);
            this.lblMostSignificantAlert.TabIndex = 56;
            this.lblMostSignificantAlert.Text = "Most Significant Alert –";
            this.lblMostSignificantAlert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //lblAlertName
            //
            this.lblAlertName.AutoSize = true;
            this.lblAlertName.BackColor = System.Drawing.Color.Transparent;
            this.lblAlertName.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlertName.ForeColor = System.Drawing.Color.Gold;
            this.lblAlertName.Location = new System.Drawing.Point(182, 75);
            this.lblAlertName.Name = "lblAlertName";
            this.lblAlertName.Size = new System.Drawing.Size(125, 13);
            this.lblAlertName.TabIndex = 55;
            this.lblAlertName.Text = "Hurricane Ernesto";
            this.lblAlertName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //pbActiveAlertsStatus
            //
            this.pbActiveAlertsStatus.BackColor = System.Drawing.Color.Transparent;
            this.pbActiveAlertsStatus.Location = new System.Drawing.Point(3, 61);
            this.pbActiveAlertsStatus.Name = "pbActiveAlertsStatus";
            this.pbActiveAlertsStatus.Size = new System.Drawing.Size(16, 16);
            this.pbActiveAlertsStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbActiveAlertsStatus.TabIndex = 53;
            this.pbActiveAlertsStatus.TabStop = false;
            //
            //lblConnectionStatus
            //
            this.lblConnectionStatus.AutoSize = true;
            this.lblConnectionStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblConnectionStatus.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConnectionStatus.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.lblConnectionStatus.Location = new System.Drawing.Point(19, 37);
            this.lblConnectionStatus.Name = "lblConnectionStatus";
            this.lblConnectionStatus.Size = new System.Drawing.Size(162, 13);
            this.lblConnectionStatus.TabIndex = 52;
            this.lblConnectionStatus.Text = "Connection Status – GOOD";
            this.lblConnectionStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //pbConnectionStatus
            //
            this.pbConnectionStatus.BackColor = System.Drawing.Color.Transparent;
            this.pbConnectionStatus.Location = new System.Drawing.Point(3, 36);
            this.pbConnectionStatus.Name = "pbConnectionStatus";
            this.pbConnectionStatus.Size = new System.Drawing.Size(16, 16);
            this.pbConnectionStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbConnectionStatus.TabIndex = 51;
            this.pbConnectionStatus.TabStop = false;
            //
            //lblBuildVersion
            //
            this.lblBuildVersion.AutoSize = true;
            this.lblBuildVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblBuildVersion.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBuildVersion.ForeColor = System.Drawing.Color.Green;
            this.lblBuildVersion.Location = new System.Drawing.Point(31, 16);
            this.lblBuildVersion.Name = "lblBuildVersion";
            this.lblBuildVersion.Size = new System.Drawing.Size(86, 13);
            this.lblBuildVersion.TabIndex = 50;
            this.lblBuildVersion.Text = "Version X.X.X";
            this.lblBuildVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //lblCurrentConditions_Primary
            //
            this.lblCurrentConditions_Primary.AutoSize = true;
            this.lblCurrentConditions_Primary.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentConditions_Primary.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentConditions_Primary.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblCurrentConditions_Primary.Location = new System.Drawing.Point(40, 113);
            this.lblCurrentConditions_Primary.Name = "lblCurrentConditions_Primary";
            this.lblCurrentConditions_Primary.Size = new System.Drawing.Size(185, 13);
            this.lblCurrentConditions_Primary.TabIndex = 49;
            this.lblCurrentConditions_Primary.Text = "100.5 °F | Scattered Clouds";
            this.lblCurrentConditions_Primary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //lblLocationName
            //
            this.lblLocationName.AutoSize = true;
            this.lblLocationName.BackColor = System.Drawing.Color.Transparent;
            this.lblLocationName.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocationName.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.lblLocationName.Location = new System.Drawing.Point(40, 100);
            this.lblLocationName.Name = "lblLocationName";
            this.lblLocationName.Size = new System.Drawing.Size(101, 13);
            this.lblLocationName.TabIndex = 48;
            this.lblLocationName.Text = "Porterville, CA";
            this.lblLocationName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //pbCurrentConditions
            //
            this.pbCurrentConditions.BackColor = System.Drawing.Color.Transparent;
            this.pbCurrentConditions.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbCurrentConditions.Location = new System.Drawing.Point(5, 101);
            this.pbCurrentConditions.Name = "pbCurrentConditions";
            this.pbCurrentConditions.Size = new System.Drawing.Size(36, 38);
            this.pbCurrentConditions.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbCurrentConditions.TabIndex = 47;
            this.pbCurrentConditions.TabStop = false;
            //
            //lblActiveAlertsStatus
            //
            this.lblActiveAlertsStatus.AutoSize = true;
            this.lblActiveAlertsStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblActiveAlertsStatus.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActiveAlertsStatus.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.lblActiveAlertsStatus.Location = new System.Drawing.Point(19, 62);
            this.lblActiveAlertsStatus.Name = "lblActiveAlertsStatus";
            this.lblActiveAlertsStatus.Size = new System.Drawing.Size(98, 13);
            this.lblActiveAlertsStatus.TabIndex = 29;
            this.lblActiveAlertsStatus.Text = "No Active Alerts";
            this.lblActiveAlertsStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //pbApplicationIcon
            //
            this.pbApplicationIcon.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.pbApplicationIcon.Location = new System.Drawing.Point(2, 1);
            this.pbApplicationIcon.Name = "pbApplicationIcon";
            this.pbApplicationIcon.Size = new System.Drawing.Size(27, 27);
            this.pbApplicationIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbApplicationIcon.TabIndex = 27;
            this.pbApplicationIcon.TabStop = false;
            //
            //lblCurrentStatus
            //
            this.lblCurrentStatus.AutoSize = true;
            this.lblCurrentStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentStatus.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentStatus.ForeColor = System.Drawing.Color.DimGray;
            this.lblCurrentStatus.Location = new System.Drawing.Point(3, 155);
            this.lblCurrentStatus.Name = "lblCurrentStatus";
            this.lblCurrentStatus.Size = new System.Drawing.Size(69, 13);
            this.lblCurrentStatus.TabIndex = 26;
            this.lblCurrentStatus.Text = "Progress...";
            this.lblCurrentStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblApplicationTitle
            //
            this.lblApplicationTitle.AutoSize = true;
            this.lblApplicationTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblApplicationTitle.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblApplicationTitle.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblApplicationTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblApplicationTitle.Location = new System.Drawing.Point(30, 0);
            this.lblApplicationTitle.Name = "lblApplicationTitle";
            this.lblApplicationTitle.Size = new System.Drawing.Size(94, 18);
            this.lblApplicationTitle.TabIndex = 21;
            this.lblApplicationTitle.Text = "Earth Alerts";
            this.lblApplicationTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //TaskbarIconInfo
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 164);
            this.ControlBox = false;
            this.Controls.Add(this.bpMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TaskbarIconInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Tag = "";
            this.Load += new System.EventHandler(this.TaskbarIconInfo_Load);
            this.bpMain.ResumeLayout(false);
            this.bpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAlertIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbActiveAlertsStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbConnectionStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCurrentConditions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbApplicationIcon)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion 

        public TaskbarIconInfo()
        {
            InitializeComponent();
            // This is a static setting, so it switches off the cross-thread access check for every
            // control in the process, not only this form.
            Control.CheckForIllegalCrossThreadCalls = false;
        }


        /// <summary>
        /// The single shared popup; StartIt creates it, KillIt disposes it and sets it back to null
        /// so StartIt can build a new one.
        /// </summary>
        private static TaskbarIconInfo m_oTaskbarIconInfo = null;
        private static bool m_bIsActive = false;
        /// <summary>
        /// True after ShowIt or UpdateIt and false after HideIt; KillIt leaves it as it was.
        /// </summary>
        public static bool IsActive
        {
            get { return m_bIsActive; }
        }
        public static void StartIt()
        {
            if (m_oTaskbarIconInfo != null) return;
            m_oTaskbarIconInfo = new TaskbarIconInfo();
        }
        /// <summary>
        /// Screen coordinates of the icon, saved by ShowIt and read by SetFormPosition on both
        /// ShowIt and UpdateIt.
        /// </summary>
        private static int m_iIconPosition_X = 0;
        private static int m_iIconPosition_Y = 0;
        public static void ShowIt(int iIconPosition_X, int iIconPosition_Y, int iActiveAlertsCount, string sApplication_MostSignificantAlert_IconFile, string sApplication_MostSignificantAlert_Name, Color oApplication_MostSignificantAlert_Color, string sApplication_MostSignificantAlert_OrbIcon)
        {
            // Does nothing until StartIt has created the instance.
            if (m_oTaskbarIconInfo == null) return;

            m_iIconPosition_X = iIconPosition_X;
            m_iIconPosition_Y = iIconPosition_Y;

            //Flush any labels...
            m_oTaskbarIconInfo.lblConnectionStatus.Text = "";
            m_oTaskbarIconInfo.lblActiveAlertsStatus.Text = "";
            m_oTaskbarIconInfo.lblMostSignificantAlert.Text = "";
            m_oTaskbarIconInfo.lblAlertName.Text = "";
            m_oTaskbarIconInfo.lblLocationName.Text = "";
            m_oTaskbarIconInfo.lblCurrentConditions_Primary.Text = "";
            m_oTaskbarIconInfo.lblCurrentConditions_Secondary.Text = "";
            m_oTaskbarIconInfo.lblCurrentStatus.Text = "";

            //Build Version...
            m_oTaskbarIconInfo.lblBuildVersion.Text = "Version " + APP.g_oFVI_ProgramFile.ProductMajorPart.ToString() + "." + APP.g_oFVI_ProgramFile.ProductMinorPart.ToString() + "." + APP.g_oFVI_ProgramFile.ProductBuildPart.ToString();

            //Connection Status...
            string sIconFile;
            sIconFile = "";
            // A value of 2 gives the red POOR orb, 1 the yellow FAIR orb, and any other value,
            // zero included, falls to the green GOOD orb.
            switch (UPDATER.ConnectionStatus)
            {
                case 2:
                    sIconFile = "Orb_Red.png";
                    m_oTaskbarIconInfo.lblConnectionStatus.Text = "Connection Status – POOR";
                    break;
                case 1:
                    sIconFile = "Orb_YellowGold.png";
                    m_oTaskbarIconInfo.lblConnectionStatus.Text = "Connection Status – FAIR";
                    break;
                default:
                    sIconFile = "Orb_Green.png";
                    m_oTaskbarIconInfo.lblConnectionStatus.Text = "Connection Status – GOOD";
                    break;
            }
            // Only this connection orb gets the resource prefix added here; the alert icon names
            // passed in as parameters are handed to GetImage_FromResource unchanged, so callers
            // must pass full resource names.
            sIconFile = "EarthAlerts.app_images." + sIconFile;
            m_oTaskbarIconInfo.pbConnectionStatus.Image = APP.GetImage_FromResource(sIconFile);

            //Active Alert Count and Most Significant Alert Conditions...
            if (iActiveAlertsCount == 0)
            {
                m_oTaskbarIconInfo.pbActiveAlertsStatus.Image = APP.GetImage_FromResource("EarthAlerts.app_images.Orb_Green.png");
                m_oTaskbarIconInfo.lblActiveAlertsStatus.Text = "No Active Alerts";
                m_oTaskbarIconInfo.lblMostSignificantAlert.Visible = false;
                m_oTaskbarIconInfo.pbAlertIcon.Visible = false;
                m_oTaskbarIconInfo.lblAlertName.Visible = false;
            }
            else
            {
                m_oTaskbarIconInfo.pbActiveAlertsStatus.Image = APP.GetImage_FromResource(sApplication_MostSignificantAlert_OrbIcon);
                m_oTaskbarIconInfo.lblActiveAlertsStatus.Text = "Total Active Alerts – " + iActiveAlertsCount.ToString();
                m_oTaskbarIconInfo.lblMostSignificantAlert.Text = "Most Significant Alert –";
                m_oTaskbarIconInfo.lblMostSignificantAlert.Visible = true;
                m_oTaskbarIconInfo.pbAlertIcon.Image = APP.GetImage_FromResource(sApplication_MostSignificantAlert_IconFile);
                m_oTaskbarIconInfo.pbAlertIcon.Visible = true;
                m_oTaskbarIconInfo.lblAlertName.Text = sApplication_MostSignificantAlert_Name;
                // Color equality in System.Drawing also compares whether the color is a named
                // color, so only Color.Gold itself is swapped for this explicit RGB value, not an
                // unnamed color with the same components.
                if (oApplication_MostSignificantAlert_Color == Color.Gold) { oApplication_MostSignificantAlert_Color = Color.FromArgb(253, 233, 16); }
                m_oTaskbarIconInfo.lblAlertName.ForeColor = oApplication_MostSignificantAlert_Color;
                m_oTaskbarIconInfo.lblAlertName.Visible = true;
            }

            //Current Conditions...
            if (USER.Locations.Count == 0 || USER.Locations[0].Data_Weather_CurrentConditions == "")
            {
                m_oTaskbarIconInfo.pbCurrentConditions.Visible = false;
                m_oTaskbarIconInfo.lblLocationName.Visible = false;
                m_oTaskbarIconInfo.lblCurrentConditions_Primary.Visible = false;
            }
            else
            {
                try
                {
                    // The conditions string is pipe-delimited: field 0 is an image file name, 1 a
                    // description, 2 the temperature text, 3 wind and 4 humidity. With fewer than
                    // five fields the indexing throws and the catch block hides the weather
                    // controls.
                    string[] sArray_Source_Current = USER.Locations[0].Data_Weather_CurrentConditions.Split('|');

                    //Image...
                    string sIconFile_Weather;
                    sIconFile_Weather = "EarthAlerts.app_images." + sArray_Source_Current[0];
                    m_oTaskbarIconInfo.pbCurrentConditions.Image = APP.GetImage_FromResource(sIconFile_Weather);
                    //Location Label...
                    m_oTaskbarIconInfo.lblLocationName.Text = USER.Locations[0].LocationName;
                    //Primary Conditions Label...
                    m_oTaskbarIconInfo.lblCurrentConditions_Primary.Text = APP.SubString_Left(sArray_Source_Current[2], sArray_Source_Current[2].IndexOf(" /")).Trim() + (sArray_Source_Current[1] != "" ? " | " + sArray_Source_Current[1] : "");
                    //Secondary Conditions Label...
                    m_oTaskbarIconInfo.lblCurrentConditions_Secondary.Text = (sArray_Source_Current[3] != "" ? "Wind: " + sArray_Source_Current[3] : "") + (sArray_Source_Current[4] != "" ? " | Humidity: " + sArray_Source_Current[4] : "");

                    //Final Processing...
                    if (m_oTaskbarIconInfo.pbCurrentConditions.Image != null & m_oTaskbarIconInfo.lblCurrentConditions_Primary.Text != "")
                    {
                        m_oTaskbarIconInfo.pbCurrentConditions.Visible = true;
                        m_oTaskbarIconInfo.lblLocationName.Visible = true;
                        m_oTaskbarIconInfo.lblCurrentConditions_Primary.Visible = true;
                        m_oTaskbarIconInfo.lblCurrentConditions_Secondary.Visible = true;
                    }
                    else
                    {
                        m_oTaskbarIconInfo.pbCurrentConditions.Visible = false;
                        m_oTaskbarIconInfo.lblLocationName.Visible = false;
                        m_oTaskbarIconInfo.lblCurrentConditions_Primary.Visible = false;
                        m_oTaskbarIconInfo.lblCurrentConditions_Secondary.Visible = false;
                    }
                }
                catch (Exception)
                {
                    m_oTaskbarIconInfo.pbCurrentConditions.Visible = false;
                    m_oTaskbarIconInfo.lblLocationName.Visible = false;
                    m_oTaskbarIconInfo.lblCurrentConditions_Primary.Visible = false;
                    m_oTaskbarIconInfo.lblCurrentConditions_Secondary.Visible = false;
                }
            }

            //The Final Dimension Adjustments...
            int int_Height = 130;
            int int_Width = 300;

            // Height is 130 without weather text and 180 with it; the status label is placed 30
            // pixels above that height, at y 100 or 150.
            if (m_oTaskbarIconInfo.lblCurrentConditions_Primary.Text != "")
            {
                int_Height = 180;
            }
                    
            m_oTaskbarIconInfo.lblCurrentStatus.Location = new Point(3, int_Height - 30);
            m_oTaskbarIconInfo.Size = new Size(int_Width, int_Height);
            // The panel is made 75 pixels taller than the form, so its lower edge and gradient run
            // past the visible area.
            m_oTaskbarIconInfo.bpMain.Size = new Size(m_oTaskbarIconInfo.Width, m_oTaskbarIconInfo.Height+75);
            m_oTaskbarIconInfo.SetFormPosition();
                    
            APP.Window_BringToFront(m_oTaskbarIconInfo.Handle, m_oTaskbarIconInfo.Location.X, m_oTaskbarIconInfo.Location.Y, m_oTaskbarIconInfo.Width, m_oTaskbarIconInfo.Height); //must send it at UNTOUCHED Height
            m_bIsActive = true;
        }
        public static void UpdateIt()
        {
            if (m_oTaskbarIconInfo == null) return;

            //The Status Message hit...
            string sCurrentStatusMessage = UPDATER.CurrentStatusMessage;

            // The "Next Update:" search is case-sensitive; when found, SubString_Mid is given its
            // index and the remaining length, so only the text from that marker onward is kept.
            int int_NextUpdateSeconds = sCurrentStatusMessage.IndexOf("Next Update:");
            if (int_NextUpdateSeconds >= 0) { sCurrentStatusMessage = APP.SubString_Mid(sCurrentStatusMessage, int_NextUpdateSeconds, sCurrentStatusMessage.Length - int_NextUpdateSeconds); }

            //Determine UI message color...
            if (sCurrentStatusMessage.ToUpper().IndexOf("NEXT UPDATE:") >= 0)
            {
                m_oTaskbarIconInfo.lblCurrentStatus.ForeColor = Color.DimGray;
            }
            else
            {
                m_oTaskbarIconInfo.lblCurrentStatus.ForeColor = Color.Firebrick;
            }

            //Set UI message label...
            m_oTaskbarIconInfo.lblCurrentStatus.Text = sCurrentStatusMessage;

            //Set UI to correct size...
            int int_Width = 300;
            // Each value is the right edge of one label, computed as X plus width; int_20 is 0
            // when no alert name is set and otherwise adds up the alert label, icon and name
            // widths plus 5.
            int int_10 = m_oTaskbarIconInfo.lblConnectionStatus.Location.X + m_oTaskbarIconInfo.lblConnectionStatus.Width;
            int int_20 = m_oTaskbarIconInfo.lblAlertName.Text == "" ? 0 : m_oTaskbarIconInfo.lblMostSignificantAlert.Location.X + m_oTaskbarIconInfo.lblMostSignificantAlert.Width + m_oTaskbarIconInfo.pbAlertIcon.Width + m_oTaskbarIconInfo.lblAlertName.Width + 5;
            int int_30 = m_oTaskbarIconInfo.lblLocationName.Location.X + m_oTaskbarIconInfo.lblLocationName.Width;
            int int_40 = m_oTaskbarIconInfo.lblCurrentConditions_Primary.Location.X + m_oTaskbarIconInfo.lblCurrentConditions_Primary.Width;
            int int_50 = m_oTaskbarIconInfo.lblCurrentConditions_Secondary.Location.X + m_oTaskbarIconInfo.lblCurrentConditions_Secondary.Width;
            int int_60 = m_oTaskbarIconInfo.lblCurrentStatus.Location.X + m_oTaskbarIconInfo.lblCurrentStatus.Width;
            // Together these six checks pick the largest right edge, because the maximum always
            // passes its own test, so the starting 300 is always replaced. Example: connection
            // 19+162=181, alert 19+138+20+125+5=307, others smaller, giving a form 322 pixels
            // wide.
            if (int_10 >= int_20 & int_10 >= int_30 & int_10 >= int_40 & int_10 >= int_50 & int_10 >= int_60)
            {
                int_Width = int_10;
            }
            if (int_20 >= int_10 & int_20 >= int_30 & int_20 >= int_40 & int_20 >= int_50 & int_20 >= int_60)
            {
                int_Width = int_20;
            }
            if (int_30 >= int_10 & int_30 >= int_20 & int_30 >= int_40 & int_30 >= int_50 & int_30 >= int_60)
            {
                int_Width = int_30;
            }
            if (int_40 >= int_10 & int_40 >= int_20 & int_40 >= int_30 & int_40 >= int_50 & int_40 >= int_60)
            {
                int_Width = int_40;
            }
            if (int_50 >= int_10 & int_50 >= int_20 & int_50 >= int_30 & int_50 >= int_40 & int_50 >= int_60)
            {
                int_Width = int_50;
            }
            if (int_60 >= int_10 & int_60 >= int_20 & int_60 >= int_30 & int_60 >= int_40 & int_60 >= int_50)
            {
                int_Width = int_60;
            }
            // Only the width changes here; the height set by ShowIt is kept.
            m_oTaskbarIconInfo.Size = new Size(int_Width + 15, m_oTaskbarIconInfo.Height);
            m_oTaskbarIconInfo.bpMain.Size = new Size(m_oTaskbarIconInfo.Width, m_oTaskbarIconInfo.Height + 75);
            m_oTaskbarIconInfo.SetFormPosition();
            m_oTaskbarIconInfo.Refresh();

            // This is the call that actually makes the popup visible.
            m_oTaskbarIconInfo.Visible = true;
            m_bIsActive = true;
        }
        public static void HideIt()
        {
            // The flag is cleared before the null check, so IsActive becomes false even when no
            // instance exists.
            m_bIsActive = false;
            if (m_oTaskbarIconInfo == null) return;
            m_oTaskbarIconInfo.Visible = false;
        }
        public static void KillIt()
        {
            if (m_oTaskbarIconInfo == null) return;
            m_oTaskbarIconInfo.Dispose();
            m_oTaskbarIconInfo = null;
        }

        /// <summary>
        /// This method reads and moves the shared static instance rather than this, and it uses the
        /// icon position saved by ShowIt.
        /// </summary>
        private void SetFormPosition()
        {
            int int_ScreenRes_Width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
            int int_ScreenRes_Height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;

            // When the icon is closer to the top than the form is tall, the form is centered on
            // the icon's X and placed half its height below it. Example: icon (500,10) and form
            // 300x180 give (350,100). Width/2 is already integer division, so the Floor calls do
            // not change the value.
            if ((m_iIconPosition_Y - (m_oTaskbarIconInfo.Height)) < 0)
            {
                m_oTaskbarIconInfo.Location = new Point(m_iIconPosition_X - (int)Math.Floor(Convert.ToDecimal(m_oTaskbarIconInfo.Width / 2)), m_iIconPosition_Y + (int)Math.Floor(Convert.ToDecimal(m_oTaskbarIconInfo.Height / 2)));
            }
            else if ((m_iIconPosition_X - (m_oTaskbarIconInfo.Width)) < 0)
            {
                m_oTaskbarIconInfo.Location = new Point(m_iIconPosition_X + (int)Math.Floor(Convert.ToDecimal(m_oTaskbarIconInfo.Height / 2)), m_iIconPosition_Y - (int)Math.Floor(Convert.ToDecimal(m_oTaskbarIconInfo.Height / 2)));
            }
            else
            {
                // In any other case the form sits at the bottom right of the primary working area,
                // 30 pixels in from the right and 2 up from the bottom. Example: a 1920x1040 area
                // and a 300x180 form give (1590,858).
                m_oTaskbarIconInfo.Location = new Point(int_ScreenRes_Width - m_oTaskbarIconInfo.Width - 30, int_ScreenRes_Height - m_oTaskbarIconInfo.Height - 2);
            }
        }
        /// <summary>
        /// Runs when the form is first shown and loads the application icon.
        /// </summary>
        private void TaskbarIconInfo_Load(System.Object sender, System.EventArgs e)
        {
            //Application Icon...
            pbApplicationIcon.Image = APP.GetImage_FromResource("EarthAlerts.app_images.Application_Main.png");
        }

    }

    /// <summary>
    /// A parameterless void delegate type; no member of this class uses it.
    /// </summary>
    public delegate void Delegate_MainScreen_ActiveAlerts_CreateTableList();

}
