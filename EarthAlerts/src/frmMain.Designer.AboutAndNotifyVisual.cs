/*
 * Sets layout, fonts, text and event handlers for the weather links, about and donate panels, and
 * notification settings.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace EarthAlerts
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Many panels start hidden or parked at 900,900, so other code must move or show them.
        /// </summary>
        private void InitializeComponentPart9()
        {
            linkContent_Location_Weather_Detail_AlertsMap.Size = new System.Drawing.Size(70, 20);
            linkContent_Location_Weather_Detail_AlertsMap.TabIndex = 131;
            linkContent_Location_Weather_Detail_AlertsMap.TabStop = true;
            linkContent_Location_Weather_Detail_AlertsMap.Tag = "";
            linkContent_Location_Weather_Detail_AlertsMap.Text = "Alerts Map";
            linkContent_Location_Weather_Detail_AlertsMap.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            linkContent_Location_Weather_Detail_AlertsMap.UseCompatibleTextRendering = true;
            linkContent_Location_Weather_Detail_AlertsMap.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkContent_Location_Weather_Detail_Click);
            linkContent_Location_Weather_Detail_AlertsMap.MouseMove += new System.Windows.Forms.MouseEventHandler(frmMain_MouseMove);
            // 
            // linkContent_Location_Weather_Detail_AreaForecastDiscussion
            // 
            linkContent_Location_Weather_Detail_AreaForecastDiscussion.AutoSize = true;
            linkContent_Location_Weather_Detail_AreaForecastDiscussion.DisabledLinkColor = System.Drawing.Color.DarkGray;
            linkContent_Location_Weather_Detail_AreaForecastDiscussion.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            linkContent_Location_Weather_Detail_AreaForecastDiscussion.ForeColor = System.Drawing.Color.DimGray;
            linkContent_Location_Weather_Detail_AreaForecastDiscussion.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
            linkContent_Location_Weather_Detail_AreaForecastDiscussion.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            linkContent_Location_Weather_Detail_AreaForecastDiscussion.Location = new System.Drawing.Point(430, 17);
            linkContent_Location_Weather_Detail_AreaForecastDiscussion.Name = "linkContent_Location_Weather_Detail_AreaForecastDiscussion";
            linkContent_Location_Weather_Detail_AreaForecastDiscussion.Size = new System.Drawing.Size(159, 20);
            linkContent_Location_Weather_Detail_AreaForecastDiscussion.TabIndex = 130;
            linkContent_Location_Weather_Detail_AreaForecastDiscussion.TabStop = true;
            linkContent_Location_Weather_Detail_AreaForecastDiscussion.Tag = "";
            linkContent_Location_Weather_Detail_AreaForecastDiscussion.Text = "Area Forecast Discussion";
            linkContent_Location_Weather_Detail_AreaForecastDiscussion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            linkContent_Location_Weather_Detail_AreaForecastDiscussion.UseCompatibleTextRendering = true;
            linkContent_Location_Weather_Detail_AreaForecastDiscussion.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkContent_Location_Weather_Detail_Click);
            linkContent_Location_Weather_Detail_AreaForecastDiscussion.MouseMove += new System.Windows.Forms.MouseEventHandler(frmMain_MouseMove);
            // 
            // linkContent_Location_Weather_Detail_RadarRegional
            // 
            linkContent_Location_Weather_Detail_RadarRegional.AutoSize = true;
            linkContent_Location_Weather_Detail_RadarRegional.DisabledLinkColor = System.Drawing.Color.DarkGray;
            linkContent_Location_Weather_Detail_RadarRegional.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            linkContent_Location_Weather_Detail_RadarRegional.ForeColor = System.Drawing.Color.DimGray;
            linkContent_Location_Weather_Detail_RadarRegional.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
            linkContent_Location_Weather_Detail_RadarRegional.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            linkContent_Location_Weather_Detail_RadarRegional.Location = new System.Drawing.Point(223, 35);
            linkContent_Location_Weather_Detail_RadarRegional.Name = "linkContent_Location_Weather_Detail_RadarRegional";
            linkContent_Location_Weather_Detail_RadarRegional.Size = new System.Drawing.Size(98, 20);
            linkContent_Location_Weather_Detail_RadarRegional.TabIndex = 129;
            linkContent_Location_Weather_Detail_RadarRegional.TabStop = true;
            linkContent_Location_Weather_Detail_RadarRegional.Tag = "";
            linkContent_Location_Weather_Detail_RadarRegional.Text = "Regional Radar";
            linkContent_Location_Weather_Detail_RadarRegional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            linkContent_Location_Weather_Detail_RadarRegional.UseCompatibleTextRendering = true;
            linkContent_Location_Weather_Detail_RadarRegional.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkContent_Location_Weather_Detail_Click);
            linkContent_Location_Weather_Detail_RadarRegional.MouseMove += new System.Windows.Forms.MouseEventHandler(frmMain_MouseMove);
            // 
            // linkContent_Location_Weather_Detail_CurrentConditionsLocalForecast
            // 
            linkContent_Location_Weather_Detail_CurrentConditionsLocalForecast.AutoSize = true;
            linkContent_Location_Weather_Detail_CurrentConditionsLocalForecast.DisabledLinkColor = System.Drawing.Color.DarkGray;
            linkContent_Location_Weather_Detail_CurrentConditionsLocalForecast.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            linkContent_Location_Weather_Detail_CurrentConditionsLocalForecast.ForeColor = System.Drawing.Color.DimGray;
            linkContent_Location_Weather_Detail_CurrentConditionsLocalForecast.LinkArea = new System.Windows.Forms.LinkArea(0, 100);
            linkContent_Location_Weather_Detail_CurrentConditionsLocalForecast.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            linkContent_Location_Weather_Detail_CurrentConditionsLocalForecast.Location = new System.Drawing.Point(95, 17);
            linkContent_Location_Weather_Detail_CurrentConditionsLocalForecast.Name = "linkContent_Location_Weather_Detail_CurrentConditionsLocalForecast";
            linkContent_Location_Weather_Detail_CurrentConditionsLocalForecast.Size = new System.Drawing.Size(223, 20);
            linkContent_Location_Weather_Detail_CurrentConditionsLocalForecast.TabIndex = 128;
            linkContent_Location_Weather_Detail_CurrentConditionsLocalForecast.TabStop = true;
            linkContent_Location_Weather_Detail_CurrentConditionsLocalForecast.Tag = "";
            linkContent_Location_Weather_Detail_CurrentConditionsLocalForecast.Text = "Current Conditions / Local Forecast";
            linkContent_Location_Weather_Detail_CurrentConditionsLocalForecast.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            linkContent_Location_Weather_Detail_CurrentConditionsLocalForecast.UseCompatibleTextRendering = true;
            linkContent_Location_Weather_Detail_CurrentConditionsLocalForecast.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkContent_Location_Weather_Detail_Click);
            linkContent_Location_Weather_Detail_CurrentConditionsLocalForecast.MouseMove += new System.Windows.Forms.MouseEventHandler(frmMain_MouseMove);
            // 
            // linkContent_Location_Weather_Detail_RadarLocal
            // 
            linkContent_Location_Weather_Detail_RadarLocal.AutoSize = true;
            linkContent_Location_Weather_Detail_RadarLocal.DisabledLinkColor = System.Drawing.Color.DarkGray;
            linkContent_Location_Weather_Detail_RadarLocal.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            linkContent_Location_Weather_Detail_RadarLocal.ForeColor = System.Drawing.Color.DimGray;
            linkContent_Location_Weather_Detail_RadarLocal.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
            linkContent_Location_Weather_Detail_RadarLocal.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            linkContent_Location_Weather_Detail_RadarLocal.Location = new System.Drawing.Point(95, 35);
            linkContent_Location_Weather_Detail_RadarLocal.Name = "linkContent_Location_Weather_Detail_RadarLocal";
            linkContent_Location_Weather_Detail_RadarLocal.Size = new System.Drawing.Size(77, 20);
            linkContent_Location_Weather_Detail_RadarLocal.TabIndex = 127;
            linkContent_Location_Weather_Detail_RadarLocal.TabStop = true;
            linkContent_Location_Weather_Detail_RadarLocal.Tag = "";
            linkContent_Location_Weather_Detail_RadarLocal.Text = "Local Radar";
            linkContent_Location_Weather_Detail_RadarLocal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            linkContent_Location_Weather_Detail_RadarLocal.UseCompatibleTextRendering = true;
            linkContent_Location_Weather_Detail_RadarLocal.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkContent_Location_Weather_Detail_Click);
            linkContent_Location_Weather_Detail_RadarLocal.MouseMove += new System.Windows.Forms.MouseEventHandler(frmMain_MouseMove);
            // 
            // linkContent_Location_Weather_Detail_Alerts
            // 
            linkContent_Location_Weather_Detail_Alerts.AutoSize = true;
            linkContent_Location_Weather_Detail_Alerts.DisabledLinkColor = System.Drawing.Color.DarkGray;
            linkContent_Location_Weather_Detail_Alerts.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            linkContent_Location_Weather_Detail_Alerts.ForeColor = System.Drawing.Color.DimGray;
            linkContent_Location_Weather_Detail_Alerts.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
            linkContent_Location_Weather_Detail_Alerts.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            linkContent_Location_Weather_Detail_Alerts.Location = new System.Drawing.Point(6, 17);
            linkContent_Location_Weather_Detail_Alerts.Name = "linkContent_Location_Weather_Detail_Alerts";
            linkContent_Location_Weather_Detail_Alerts.Size = new System.Drawing.Size(40, 20);
            linkContent_Location_Weather_Detail_Alerts.TabIndex = 126;
            linkContent_Location_Weather_Detail_Alerts.TabStop = true;
            linkContent_Location_Weather_Detail_Alerts.Tag = "";
            linkContent_Location_Weather_Detail_Alerts.Text = "Alerts";
            linkContent_Location_Weather_Detail_Alerts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            linkContent_Location_Weather_Detail_Alerts.UseCompatibleTextRendering = true;
            linkContent_Location_Weather_Detail_Alerts.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkContent_Location_Weather_Detail_Click);
            linkContent_Location_Weather_Detail_Alerts.MouseMove += new System.Windows.Forms.MouseEventHandler(frmMain_MouseMove);
            // 
            // pnlDonate
            // 
            pnlDonate.BackColor = System.Drawing.Color.LightYellow;
            pnlDonate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            pnlDonate.Controls.Add(this.lblDonate_CommercialUse);
            pnlDonate.Controls.Add(this.pbDonate_ApplicationIcon);
            pnlDonate.Controls.Add(this.lblDonate_ApplicationTitle);
            pnlDonate.Controls.Add(this.lblDonate_Version);
            pnlDonate.Controls.Add(this.lblDonate_Blurb);
            pnlDonate.Controls.Add(this.linkDonate_Website);
            pnlDonate.Controls.Add(this.lblDonate_Title);
            pnlDonate.Controls.Add(this.lblDonate_Info);
            pnlDonate.Controls.Add(this.pbDonate_PayPal);
            pnlDonate.Location = new System.Drawing.Point(900, 900);
            pnlDonate.Name = "pnlDonate";
            pnlDonate.Size = new System.Drawing.Size(695, 668);
            pnlDonate.TabIndex = 182;
            // 
            // lblDonate_CommercialUse
            // 
            lblDonate_CommercialUse.Font = new System.Drawing.Font("Verdana", 8.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            lblDonate_CommercialUse.ForeColor = System.Drawing.Color.Firebrick;
            lblDonate_CommercialUse.Location = new System.Drawing.Point(0, 3);
            lblDonate_CommercialUse.Name = "lblDonate_CommercialUse";
            lblDonate_CommercialUse.Size = new System.Drawing.Size(695, 18);
            lblDonate_CommercialUse.TabIndex = 24;
            lblDonate_CommercialUse.Text = "Earth Alerts software is intended for personal, non-commercial use only.";
            lblDonate_CommercialUse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbDonate_ApplicationIcon
            // 
            pbDonate_ApplicationIcon.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(Convert.ToByte(0)), Convert.ToInt32(Convert.ToByte(0)), Convert.ToInt32(Convert.ToByte(0)), Convert.ToInt32(Convert.ToByte(0)));
            pbDonate_ApplicationIcon.Location = new System.Drawing.Point(321, 35);
            pbDonate_ApplicationIcon.Name = "pbDonate_ApplicationIcon";
            pbDonate_ApplicationIcon.Size = new System.Drawing.Size(54, 54);
            pbDonate_ApplicationIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pbDonate_ApplicationIcon.TabIndex = 16;
            pbDonate_ApplicationIcon.TabStop = false;
            // 
            // lblDonate_ApplicationTitle
            // 
            lblDonate_ApplicationTitle.Font = new System.Drawing.Font("Verdana", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            lblDonate_ApplicationTitle.ForeColor = System.Drawing.Color.DarkBlue;
            lblDonate_ApplicationTitle.Location = new System.Drawing.Point(0, 90);
            lblDonate_ApplicationTitle.Name = "lblDonate_ApplicationTitle";
            lblDonate_ApplicationTitle.Size = new System.Drawing.Size(695, 23);
            lblDonate_ApplicationTitle.TabIndex = 0;
            lblDonate_ApplicationTitle.Text = "<Application Title>";
            lblDonate_ApplicationTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDonate_Version
            // 
            lblDonate_Version.Font = new System.Drawing.Font("Verdana", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            lblDonate_Version.ForeColor = System.Drawing.Color.Green;
            lblDonate_Version.Location = new System.Drawing.Point(0, 113);
            lblDonate_Version.Name = "lblDonate_Version";
            lblDonate_Version.Size = new System.Drawing.Size(695, 23);
            lblDonate_Version.TabIndex = 5;
            lblDonate_Version.Text = "<Version Info>";
            lblDonate_Version.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDonate_Blurb
            // 
            lblDonate_Blurb.Font = new System.Drawing.Font("Verdana", 8.25f);
            lblDonate_Blurb.ForeColor = System.Drawing.Color.DimGray;
            lblDonate_Blurb.Location = new System.Drawing.Point(0, 145);
            lblDonate_Blurb.Name = "lblDonate_Blurb";
            lblDonate_Blurb.Size = new System.Drawing.Size(690, 45);
            lblDonate_Blurb.TabIndex = 33;
            lblDonate_Blurb.Text = "Blurb text - set at runtime, see source code in frmMain";
            lblDonate_Blurb.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // linkDonate_Website
            // 
            linkDonate_Website.DisabledLinkColor = System.Drawing.Color.DarkGray;
            linkDonate_Website.Font = new System.Drawing.Font("Verdana", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            linkDonate_Website.ForeColor = System.Drawing.Color.DarkSlateBlue;
            linkDonate_Website.LinkArea = new System.Windows.Forms.LinkArea(0, 100);
            linkDonate_Website.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            linkDonate_Website.LinkColor = System.Drawing.Color.Blue;
            linkDonate_Website.Location = new System.Drawing.Point(0, 207);
            linkDonate_Website.Name = "linkDonate_Website";
            linkDonate_Website.Size = new System.Drawing.Size(695, 18);
            linkDonate_Website.TabIndex = 26;
            linkDonate_Website.TabStop = true;
            linkDonate_Website.Tag = "http://software.example";
            linkDonate_Website.Text = "Earth Alerts website";
            linkDonate_Website.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            linkDonate_Website.UseCompatibleTextRendering = true;
            linkDonate_Website.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkContent_AdditionalInfo_Click);
            // 
            // lblDonate_Title
            // 
            lblDonate_Title.Font = new System.Drawing.Font("Verdana", 11.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            lblDonate_Title.ForeColor = System.Drawing.Color.Black;
            lblDonate_Title.Location = new System.Drawing.Point(0, 245);
            lblDonate_Title.Name = "lblDonate_Title";
            lblDonate_Title.Size = new System.Drawing.Size(695, 23);
            lblDonate_Title.TabIndex = 12;
            lblDonate_Title.Text = "A message from the developer of Earth Alerts";
            lblDonate_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDonate_Info
            // 
            lblDonate_Info.Font = new System.Drawing.Font("Verdana", 9.0f);
            lblDonate_Info.ForeColor = System.Drawing.Color.DarkSlateBlue;
            lblDonate_Info.Location = new System.Drawing.Point(10, 273);
            lblDonate_Info.Name = "lblDonate_Info";
            lblDonate_Info.Size = new System.Drawing.Size(680, 320);
            lblDonate_Info.TabIndex = 17;
            lblDonate_Info.Text = "Paragraph information text -- set at runtime, see source code in frmMain...";
            // 
            // pbDonate_PayPal
            // 
            pbDonate_PayPal.Location = new System.Drawing.Point(310, 605);
            pbDonate_PayPal.Name = "pbDonate_PayPal";
            pbDonate_PayPal.Size = new System.Drawing.Size(72, 29);
            pbDonate_PayPal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pbDonate_PayPal.TabIndex = 27;
            pbDonate_PayPal.TabStop = false;
            pbDonate_PayPal.Click += new System.EventHandler(pbAboutDonate_Click);
            pbDonate_PayPal.MouseLeave += new System.EventHandler(pbMain_MouseLeave);
            pbDonate_PayPal.MouseHover += new System.EventHandler(pbMain_MouseHover);
            // 
            // pnlAbout
            // 
            pnlAbout.BackColor = System.Drawing.Color.LightYellow;
            pnlAbout.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            pnlAbout.Controls.Add(this.lblAbout_CommercialUse);
            pnlAbout.Controls.Add(this.pbAbout_ApplicationIcon);
            pnlAbout.Controls.Add(this.lblAbout_ApplicationTitle);
            pnlAbout.Controls.Add(this.lblAbout_Version);
            pnlAbout.Controls.Add(this.lblAbout_BuildVersion);
            pnlAbout.Controls.Add(this.lblAbout_BuildCreated);
            pnlAbout.Controls.Add(this.lblAbout_Copyright);
            pnlAbout.Controls.Add(this.linkAbout_Website);
            pnlAbout.Controls.Add(this.lblAbout_Disclaimer);
            pnlAbout.Controls.Add(this.lblAbout_Disclaimer_Info);
            pnlAbout.Controls.Add(this.lblAbout_Acknowledgements);
            pnlAbout.Controls.Add(this.pnlAbout_ImageHolder);
            pnlAbout.Location = new System.Drawing.Point(900, 900);
            pnlAbout.Name = "pnlAbout";
            pnlAbout.Size = new System.Drawing.Size(695, 668);
            pnlAbout.TabIndex = 181;
            // 
            // lblAbout_CommercialUse
            // 
            lblAbout_CommercialUse.Font = new System.Drawing.Font("Verdana", 8.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            lblAbout_CommercialUse.ForeColor = System.Drawing.Color.Firebrick;
            lblAbout_CommercialUse.Location = new System.Drawing.Point(0, 3);
            lblAbout_CommercialUse.Name = "lblAbout_CommercialUse";
            lblAbout_CommercialUse.Size = new System.Drawing.Size(695, 18);
            lblAbout_CommercialUse.TabIndex = 24;
            lblAbout_CommercialUse.Text = "Earth Alerts software is intended for personal, non-commercial use only.";
            lblAbout_CommercialUse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbAbout_ApplicationIcon
            // 
            pbAbout_ApplicationIcon.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(Convert.ToByte(0)), Convert.ToInt32(Convert.ToByte(0)), Convert.ToInt32(Convert.ToByte(0)), Convert.ToInt32(Convert.ToByte(0)));
            pbAbout_ApplicationIcon.Location = new System.Drawing.Point(321, 35);
            pbAbout_ApplicationIcon.Name = "pbAbout_ApplicationIcon";
            pbAbout_ApplicationIcon.Size = new System.Drawing.Size(54, 54);
            pbAbout_ApplicationIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pbAbout_ApplicationIcon.TabIndex = 16;
            pbAbout_ApplicationIcon.TabStop = false;
            // 
            // lblAbout_ApplicationTitle
            // 
            lblAbout_ApplicationTitle.Font = new System.Drawing.Font("Verdana", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            lblAbout_ApplicationTitle.ForeColor = System.Drawing.Color.DarkBlue;
            lblAbout_ApplicationTitle.Location = new System.Drawing.Point(0, 90);
            lblAbout_ApplicationTitle.Name = "lblAbout_ApplicationTitle";
            lblAbout_ApplicationTitle.Size = new System.Drawing.Size(695, 23);
            lblAbout_ApplicationTitle.TabIndex = 0;
            lblAbout_ApplicationTitle.Text = "<Application Title>";
            lblAbout_ApplicationTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAbout_Version
            // 
            lblAbout_Version.Font = new System.Drawing.Font("Verdana", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            lblAbout_Version.ForeColor = System.Drawing.Color.Green;
            lblAbout_Version.Location = new System.Drawing.Point(0, 113);
            lblAbout_Version.Name = "lblAbout_Version";
            lblAbout_Version.Size = new System.Drawing.Size(695, 23);
            lblAbout_Version.TabIndex = 5;
            lblAbout_Version.Text = "<Version Info>";
            lblAbout_Version.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAbout_BuildVersion
            // 
            lblAbout_BuildVersion.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            lblAbout_BuildVersion.ForeColor = System.Drawing.Color.DarkSlateBlue;
            lblAbout_BuildVersion.Location = new System.Drawing.Point(0, 140);
            lblAbout_BuildVersion.Name = "lblAbout_BuildVersion";
            lblAbout_BuildVersion.Size = new System.Drawing.Size(695, 17);
            lblAbout_BuildVersion.TabIndex = 17;
            lblAbout_BuildVersion.Text = "<Build Version:  File Version Stamp>";
            lblAbout_BuildVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAbout_BuildCreated
            // 
            lblAbout_BuildCreated.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            lblAbout_BuildCreated.ForeColor = System.Drawing.Color.DarkSlateBlue;
            lblAbout_BuildCreated.Location = new System.Drawing.Point(0, 158);
            lblAbout_BuildCreated.Name = "lblAbout_BuildCreated";
            lblAbout_BuildCreated.Size = new System.Drawing.Size(695, 17);
            lblAbout_BuildCreated.TabIndex = 6;
            lblAbout_BuildCreated.Text = "<Build Created:  File Date && Time Stamp>";
            lblAbout_BuildCreated.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAbout_Copyright
            // 
            lblAbout_Copyright.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            lblAbout_Copyright.ForeColor = System.Drawing.Color.DarkSlateBlue;
            lblAbout_Copyright.Location = new System.Drawing.Point(0, 176);
            lblAbout_Copyright.Name = "lblAbout_Copyright";
            lblAbout_Copyright.Size = new System.Drawing.Size(695, 17);
            lblAbout_Copyright.TabIndex = 4;
            lblAbout_Copyright.Text = "<Copyright Info>";
            lblAbout_Copyright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkAbout_Website
            // 
            linkAbout_Website.DisabledLinkColor = System.Drawing.Color.DarkGray;
            linkAbout_Website.Font = new System.Drawing.Font("Verdana", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            linkAbout_Website.ForeColor = System.Drawing.Color.DarkSlateBlue;
            linkAbout_Website.LinkArea = new System.Windows.Forms.LinkArea(0, 100);
            linkAbout_Website.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            linkAbout_Website.LinkColor = System.Drawing.Color.Blue;
            linkAbout_Website.Location = new System.Drawing.Point(0, 207);
            linkAbout_Website.Name = "linkAbout_Website";
            linkAbout_Website.Size = new System.Drawing.Size(695, 18);
            linkAbout_Website.TabIndex = 26;
            linkAbout_Website.TabStop = true;
            linkAbout_Website.Tag = "http://software.example";
            linkAbout_Website.Text = "Earth Alerts website";
            linkAbout_Website.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            linkAbout_Website.UseCompatibleTextRendering = true;
            linkAbout_Website.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkContent_AdditionalInfo_Click);
            // 
            // lblAbout_Disclaimer
            // 
            lblAbout_Disclaimer.Font = new System.Drawing.Font("Verdana", 11.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            lblAbout_Disclaimer.ForeColor = System.Drawing.Color.Black;
            lblAbout_Disclaimer.Location = new System.Drawing.Point(0, 245);
            lblAbout_Disclaimer.Name = "lblAbout_Disclaimer";
            lblAbout_Disclaimer.Size = new System.Drawing.Size(695, 18);
            lblAbout_Disclaimer.TabIndex = 24;
            lblAbout_Disclaimer.Text = "Disclaimer";
            lblAbout_Disclaimer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAbout_Disclaimer_Info
            // 
            lblAbout_Disclaimer_Info.Font = new System.Drawing.Font("Verdana", 9.0f);
            lblAbout_Disclaimer_Info.ForeColor = System.Drawing.Color.DarkSlateBlue;
            lblAbout_Disclaimer_Info.Location = new System.Drawing.Point(10, 270);
            lblAbout_Disclaimer_Info.Name = "lblAbout_Disclaimer_Info";
            lblAbout_Disclaimer_Info.Size = new System.Drawing.Size(672, 107);
            lblAbout_Disclaimer_Info.TabIndex = 25;
            lblAbout_Disclaimer_Info.Text = "Disclaimer information text -- set at runtime, see source code in frmMain...";
            // 
            // lblAbout_Acknowledgements
            // 
            lblAbout_Acknowledgements.Font = new System.Drawing.Font("Verdana", 11.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            lblAbout_Acknowledgements.ForeColor = System.Drawing.Color.Black;
            lblAbout_Acknowledgements.Location = new System.Drawing.Point(0, 385);
            lblAbout_Acknowledgements.Name = "lblAbout_Acknowledgements";
            lblAbout_Acknowledgements.Size = new System.Drawing.Size(695, 18);
            lblAbout_Acknowledgements.TabIndex = 10;
            lblAbout_Acknowledgements.Text = "Acknowledgements";
            lblAbout_Acknowledgements.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlAbout_ImageHolder
            // 
            pnlAbout_ImageHolder.BackColor = System.Drawing.Color.White;
            pnlAbout_ImageHolder.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            pnlAbout_ImageHolder.Controls.Add(this.pbAbout_Smithsonian);
            pnlAbout_ImageHolder.Controls.Add(this.pbAbout_NRL_Monterey);
            pnlAbout_ImageHolder.Controls.Add(this.pbAbout_GoogleEarth);
            pnlAbout_ImageHolder.Controls.Add(this.pbAbout_USGS);
            pnlAbout_ImageHolder.Controls.Add(this.pbAbout_GeoMAC);
            pnlAbout_ImageHolder.Controls.Add(this.pbAbout_InciWeb);
            pnlAbout_ImageHolder.Controls.Add(this.pbAbout_NIFC);
            pnlAbout_ImageHolder.Controls.Add(this.pbAbout_USFS);
            pnlAbout_ImageHolder.Controls.Add(this.pbAbout_JTWC);
            pnlAbout_ImageHolder.Controls.Add(this.pbAbout_VolcanoWorld);
            pnlAbout_ImageHolder.Controls.Add(this.pbAbout_CALFIRE);
            pnlAbout_ImageHolder.Controls.Add(this.pbAbout_NOAA);
            pnlAbout_ImageHolder.Controls.Add(this.pbAbout_WeatherForYou);
            pnlAbout_ImageHolder.Controls.Add(this.pbAbout_WeatherUnderground);
            pnlAbout_ImageHolder.Controls.Add(this.pbAbout_NWS);
            pnlAbout_ImageHolder.Location = new System.Drawing.Point(5, 407);
            pnlAbout_ImageHolder.Name = "pnlAbout_ImageHolder";
            pnlAbout_ImageHolder.Size = new System.Drawing.Size(680, 257);
            pnlAbout_ImageHolder.TabIndex = 23;
            // 
            // rtbContent1
            // 
            rtbContent1.BackColor = System.Drawing.Color.White;
            rtbContent1.Font = new System.Drawing.Font("Verdana", 11.0f);
            rtbContent1.Location = new System.Drawing.Point(900, 900);
            rtbContent1.Name = "rtbContent1";
            rtbContent1.ReadOnly = true;
            rtbContent1.Size = new System.Drawing.Size(100, 100);
            rtbContent1.TabIndex = 180;
            rtbContent1.Text = "";
            rtbContent1.Visible = false;
            rtbContent1.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(rtbContent_LinkClick);
            rtbContent1.Click += new System.EventHandler(rtbContent_Click);
            rtbContent1.MouseEnter += new System.EventHandler(rtbContent_MouseEnter);
            // 
            // pbContent_Primary
            // 
            pbContent_Primary.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            pbContent_Primary.Location = new System.Drawing.Point(900, 900);
            pbContent_Primary.Name = "pbContent_Primary";
            pbContent_Primary.Size = new System.Drawing.Size(100, 100);
            pbContent_Primary.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pbContent_Primary.TabIndex = 179;
            pbContent_Primary.TabStop = false;
            pbContent_Primary.Visible = false;
            pbContent_Primary.Click += new System.EventHandler(pbContent_Click);
            pbContent_Primary.MouseEnter += new System.EventHandler(pbContent_MouseEnter);
            pbContent_Primary.MouseLeave += new System.EventHandler(pbContent_MouseLeave);
            // 
            // pbContent_Primary_SavedImage
            // 
            pbContent_Primary_SavedImage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            pbContent_Primary_SavedImage.Location = new System.Drawing.Point(900, 900);
            pbContent_Primary_SavedImage.Name = "pbContent_Primary_SavedImage";
            pbContent_Primary_SavedImage.Size = new System.Drawing.Size(100, 100);
            pbContent_Primary_SavedImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pbContent_Primary_SavedImage.TabIndex = 179;
            pbContent_Primary_SavedImage.TabStop = false;
            pbContent_Primary_SavedImage.Visible = false;
            // 
            // pbContent_Secondary_SavedImage
            // 
            pbContent_Secondary_SavedImage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            pbContent_Secondary_SavedImage.Location = new System.Drawing.Point(900, 900);
            pbContent_Secondary_SavedImage.Name = "pbContent_Secondary_SavedImage";
            pbContent_Secondary_SavedImage.Size = new System.Drawing.Size(100, 100);
            pbContent_Secondary_SavedImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pbContent_Secondary_SavedImage.TabIndex = 179;
            pbContent_Secondary_SavedImage.TabStop = false;
            pbContent_Secondary_SavedImage.Visible = false;
            // 
            // pbContent_Earthquake_GlobeMap_SavedImage
            // 
            pbContent_Earthquake_GlobeMap_SavedImage.Location = new System.Drawing.Point(1050, 1038);
            pbContent_Earthquake_GlobeMap_SavedImage.Name = "pbContent_Earthquake_GlobeMap_SavedImage";
            pbContent_Earthquake_GlobeMap_SavedImage.Size = new System.Drawing.Size(166, 164);
            pbContent_Earthquake_GlobeMap_SavedImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pbContent_Earthquake_GlobeMap_SavedImage.TabIndex = 171;
            pbContent_Earthquake_GlobeMap_SavedImage.TabStop = false;
            pbContent_Earthquake_GlobeMap_SavedImage.Visible = false;
            // 
            // pbContent_Earthquake_GlobeMap
            // 
            pbContent_Earthquake_GlobeMap.Location = new System.Drawing.Point(1050, 1038);
            pbContent_Earthquake_GlobeMap.Name = "pbContent_Earthquake_GlobeMap";
            pbContent_Earthquake_GlobeMap.Size = new System.Drawing.Size(166, 164);
            pbContent_Earthquake_GlobeMap.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pbContent_Earthquake_GlobeMap.TabIndex = 171;
            pbContent_Earthquake_GlobeMap.TabStop = false;
            pbContent_Earthquake_GlobeMap.Visible = false;
            pbContent_Earthquake_GlobeMap.MouseMove += new System.Windows.Forms.MouseEventHandler(frmMain_MouseMove);
            // 
            // linkContent_InfoUrl1
            // 
            linkContent_InfoUrl1.AutoSize = true;
            linkContent_InfoUrl1.BackColor = System.Drawing.Color.Transparent;
            linkContent_InfoUrl1.DisabledLinkColor = System.Drawing.Color.DarkGray;
            linkContent_InfoUrl1.Font = new System.Drawing.Font("Verdana", 8.0f);
            linkContent_InfoUrl1.ForeColor = System.Drawing.Color.DimGray;
            linkContent_InfoUrl1.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
            linkContent_InfoUrl1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            linkContent_InfoUrl1.Location = new System.Drawing.Point(6, 671);
            linkContent_InfoUrl1.Name = "linkContent_InfoUrl1";
            linkContent_InfoUrl1.Size = new System.Drawing.Size(63, 18);
            linkContent_InfoUrl1.TabIndex = 168;
            linkContent_InfoUrl1.TabStop = true;
            linkContent_InfoUrl1.Tag = "";
            linkContent_InfoUrl1.Text = "Info Link 1";
            linkContent_InfoUrl1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            linkContent_InfoUrl1.UseCompatibleTextRendering = true;
            linkContent_InfoUrl1.Visible = false;
            linkContent_InfoUrl1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkContent_AdditionalInfo_Click);
            linkContent_InfoUrl1.MouseMove += new System.Windows.Forms.MouseEventHandler(frmMain_MouseMove);
            // 
            // linkContent_InfoUrl2
            // 
            linkContent_InfoUrl2.AutoSize = true;
            linkContent_InfoUrl2.BackColor = System.Drawing.Color.Transparent;
            linkContent_InfoUrl2.DisabledLinkColor = System.Drawing.Color.DarkGray;
            linkContent_InfoUrl2.Font = new System.Drawing.Font("Verdana", 8.0f);
            linkContent_InfoUrl2.ForeColor = System.Drawing.Color.DimGray;
            linkContent_InfoUrl2.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
            linkContent_InfoUrl2.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            linkContent_InfoUrl2.Location = new System.Drawing.Point(6, 686);
            linkContent_InfoUrl2.Name = "linkContent_InfoUrl2";
            linkContent_InfoUrl2.Size = new System.Drawing.Size(63, 18);
            linkContent_InfoUrl2.TabIndex = 169;
            linkContent_InfoUrl2.TabStop = true;
            linkContent_InfoUrl2.Tag = "";
            linkContent_InfoUrl2.Text = "Info Link 2";
            linkContent_InfoUrl2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            linkContent_InfoUrl2.UseCompatibleTextRendering = true;
            linkContent_InfoUrl2.Visible = false;
            linkContent_InfoUrl2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkContent_AdditionalInfo_Click);
            linkContent_InfoUrl2.MouseMove += new System.Windows.Forms.MouseEventHandler(frmMain_MouseMove);
            // 
            // linkContent_InfoUrl3
            // 
            linkContent_InfoUrl3.AutoSize = true;
            linkContent_InfoUrl3.BackColor = System.Drawing.Color.Transparent;
            linkContent_InfoUrl3.DisabledLinkColor = System.Drawing.Color.DarkGray;
            linkContent_InfoUrl3.Font = new System.Drawing.Font("Verdana", 8.0f);
            linkContent_InfoUrl3.ForeColor = System.Drawing.Color.DimGray;
            linkContent_InfoUrl3.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
            linkContent_InfoUrl3.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            linkContent_InfoUrl3.Location = new System.Drawing.Point(900, 900);
            linkContent_InfoUrl3.Name = "linkContent_InfoUrl3";
            linkContent_InfoUrl3.Size = new System.Drawing.Size(63, 18);
            linkContent_InfoUrl3.TabIndex = 170;
            linkContent_InfoUrl3.TabStop = true;
            linkContent_InfoUrl3.Tag = "";
            linkContent_InfoUrl3.Text = "Info Link 3";
            linkContent_InfoUrl3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            linkContent_InfoUrl3.UseCompatibleTextRendering = true;
            linkContent_InfoUrl3.Visible = false;
            linkContent_InfoUrl3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkContent_AdditionalInfo_Click);
            linkContent_InfoUrl3.MouseMove += new System.Windows.Forms.MouseEventHandler(frmMain_MouseMove);
            // 
            // pnlSettings_Notify_VisualSound
            // 
            pnlSettings_Notify_VisualSound.BackColor = System.Drawing.Color.Transparent;
            pnlSettings_Notify_VisualSound.Controls.Add(this.pnlSettings_Notify_Visual);
            pnlSettings_Notify_VisualSound.Controls.Add(this.lblSettings_Notify_Sound);
            pnlSettings_Notify_VisualSound.Controls.Add(this.chkSettings_Notify_Visual);
            pnlSettings_Notify_VisualSound.Controls.Add(this.lblSettings_Notify_Visual);
            pnlSettings_Notify_VisualSound.Controls.Add(this.lblSettings_Notify_VisualSound_Info);
            pnlSettings_Notify_VisualSound.Controls.Add(this.chkSettings_Notify_Sound);
            pnlSettings_Notify_VisualSound.Controls.Add(this.pnlSettings_Notify_Sound);
            pnlSettings_Notify_VisualSound.Location = new System.Drawing.Point(900, 900);
            pnlSettings_Notify_VisualSound.Name = "pnlSettings_Notify_VisualSound";
            pnlSettings_Notify_VisualSound.Size = new System.Drawing.Size(695, 627);
            pnlSettings_Notify_VisualSound.TabIndex = 161;
            pnlSettings_Notify_VisualSound.Visible = false;
            // 
            // pnlSettings_Notify_Visual
            // 
            pnlSettings_Notify_Visual.BackColor = System.Drawing.Color.Transparent;
            pnlSettings_Notify_Visual.Controls.Add(this.lblSettings_Notify_Visual_DisplayNotifcationWindow_HowLongToDisplay);
            pnlSettings_Notify_Visual.Controls.Add(this.lblSettings_Notify_Visual_DisplayNotifcationWindow_MaximumAlertsToDisplay);
            pnlSettings_Notify_Visual.Controls.Add(this.numSettings_Notify_Visual_DisplayNotifcationWindow_MaximumAlertsToDisplay);
            pnlSettings_Notify_Visual.Controls.Add(this.numSettings_Notify_Visual_DisplayNotifcationWindow_HowLongToDisplay);
            pnlSettings_Notify_Visual.Controls.Add(this.lblSettings_Notify_Visual_DisplayNotifcationWindow_Info);
            pnlSettings_Notify_Visual.Controls.Add(this.lblSettings_Notify_Visual_DisplayInformationWindow);
            pnlSettings_Notify_Visual.Controls.Add(this.chkSettings_Notify_Visual_DisplayInformationWindow);
            pnlSettings_Notify_Visual.Controls.Add(this.lblSettings_Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary);
            pnlSettings_Notify_Visual.Controls.Add(this.cboSettings_Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary);
            pnlSettings_Notify_Visual.Controls.Add(this.lblSettings_Notify_Visual_DisplayInformationWindow_Info);
            pnlSettings_Notify_Visual.Controls.Add(this.lblSettings_Notify_Visual_ChangeTaskbarIconForAlerts_Info);
            pnlSettings_Notify_Visual.Controls.Add(this.lblSettings_Notify_Visual_AutoSwitchToMostSignificantAlert_Info);
            pnlSettings_Notify_Visual.Controls.Add(this.lblSettings_Notify_Visual_DisplayNotifcationWindow);
            pnlSettings_Notify_Visual.Controls.Add(this.lblSettings_Notify_Visual_ChangeTaskbarIconForAlerts);
            pnlSettings_Notify_Visual.Controls.Add(this.lblSettings_Notify_Visual_AutoSwitchToMostSignificantAlert);
            pnlSettings_Notify_Visual.Controls.Add(this.chkSettings_Notify_Visual_DisplayNotifcationWindow);
            pnlSettings_Notify_Visual.Controls.Add(this.chkSettings_Notify_Visual_ChangeTaskbarIconForAlerts);
            pnlSettings_Notify_Visual.Controls.Add(this.chkSettings_Notify_Visual_AutoSwitchToMostSignificantAlert);
            pnlSettings_Notify_Visual.Location = new System.Drawing.Point(67, 58);
            pnlSettings_Notify_Visual.Name = "pnlSettings_Notify_Visual";
            pnlSettings_Notify_Visual.Size = new System.Drawing.Size(622, 307);
            pnlSettings_Notify_Visual.TabIndex = 78;
            // 
            // lblSettings_Notify_Visual_DisplayNotifcationWindow_HowLongToDisplay
            // 
            lblSettings_Notify_Visual_DisplayNotifcationWindow_HowLongToDisplay.AutoSize = true;
            lblSettings_Notify_Visual_DisplayNotifcationWindow_HowLongToDisplay.BackColor = System.Drawing.Color.Transparent;
            lblSettings_Notify_Visual_DisplayNotifcationWindow_HowLongToDisplay.Font = new System.Drawing.Font("Verdana", 7.25f, System.Drawing.FontStyle.Bold);
            lblSettings_Notify_Visual_DisplayNotifcationWindow_HowLongToDisplay.ForeColor = System.Drawing.Color.Black;
            lblSettings_Notify_Visual_DisplayNotifcationWindow_HowLongToDisplay.Location = new System.Drawing.Point(340, 229);
            lblSettings_Notify_Visual_DisplayNotifcationWindow_HowLongToDisplay.Name = "lblSettings_Notify_Visual_DisplayNotifcationWindow_HowLongToDisplay";
            lblSettings_Notify_Visual_DisplayNotifcationWindow_HowLongToDisplay.Size = new System.Drawing.Size(209, 12);
            lblSettings_Notify_Visual_DisplayNotifcationWindow_HowLongToDisplay.TabIndex = 81;
            lblSettings_Notify_Visual_DisplayNotifcationWindow_HowLongToDisplay.Text = "How long (seconds) window appears";
            lblSettings_Notify_Visual_DisplayNotifcationWindow_HowLongToDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSettings_Notify_Visual_DisplayNotifcationWindow_MaximumAlertsToDisplay
            // 
            lblSettings_Notify_Visual_DisplayNotifcationWindow_MaximumAlertsToDisplay.AutoSize = true;
            lblSettings_Notify_Visual_DisplayNotifcationWindow_MaximumAlertsToDisplay.BackColor = System.Drawing.Color.Transparent;
            lblSettings_Notify_Visual_DisplayNotifcationWindow_MaximumAlertsToDisplay.Font = new System.Drawing.Font("Verdana", 7.25f, System.Drawing.FontStyle.Bold);
            lblSettings_Notify_Visual_DisplayNotifcationWindow_MaximumAlertsToDisplay.ForeColor = System.Drawing.Color.Black;
            lblSettings_Notify_Visual_DisplayNotifcationWindow_MaximumAlertsToDisplay.Location = new System.Drawing.Point(357, 207);
            lblSettings_Notify_Visual_DisplayNotifcationWindow_MaximumAlertsToDisplay.Name = "lblSettings_Notify_Visual_DisplayNotifcationWindow_MaximumAlertsToDisplay";
            lblSettings_Notify_Visual_DisplayNotifcationWindow_MaximumAlertsToDisplay.Size = new System.Drawing.Size(193, 12);
            lblSettings_Notify_Visual_DisplayNotifcationWindow_MaximumAlertsToDisplay.TabIndex = 80;
            lblSettings_Notify_Visual_DisplayNotifcationWindow_MaximumAlertsToDisplay.Text = "Maximum alerts shown in window";
            lblSettings_Notify_Visual_DisplayNotifcationWindow_MaximumAlertsToDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numSettings_Notify_Visual_DisplayNotifcationWindow_MaximumAlertsToDisplay
            // 
            numSettings_Notify_Visual_DisplayNotifcationWindow_MaximumAlertsToDisplay.AutoSize = true;
            numSettings_Notify_Visual_DisplayNotifcationWindow_MaximumAlertsToDisplay.Font = new System.Drawing.Font("Verdana", 8.0f);
            numSettings_Notify_Visual_DisplayNotifcationWindow_MaximumAlertsToDisplay.ForeColor = System.Drawing.Color.Black;
            numSettings_Notify_Visual_DisplayNotifcationWindow_MaximumAlertsToDisplay.Location = new System.Drawing.Point(553, 203);
            numSettings_Notify_Visual_DisplayNotifcationWindow_MaximumAlertsToDisplay.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            numSettings_Notify_Visual_DisplayNotifcationWindow_MaximumAlertsToDisplay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numSettings_Notify_Visual_DisplayNotifcationWindow_MaximumAlertsToDisplay.Name = "numSettings_Notify_Visual_DisplayNotifcationWindow_MaximumAlertsToDisplay";
            numSettings_Notify_Visual_DisplayNotifcationWindow_MaximumAlertsToDisplay.Size = new System.Drawing.Size(50, 20);
            numSettings_Notify_Visual_DisplayNotifcationWindow_MaximumAlertsToDisplay.TabIndex = 3;
            numSettings_Notify_Visual_DisplayNotifcationWindow_MaximumAlertsToDisplay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            numSettings_Notify_Visual_DisplayNotifcationWindow_MaximumAlertsToDisplay.Value = new decimal(new int[] { 5, 0, 0, 0 });
            //
            // numSettings_Notify_Visual_DisplayNotifcationWindow_HowLongToDisplay
            //
            numSettings_Notify_Visual_DisplayNotifcationWindow_HowLongToDisplay.AutoSize = true;
            numSettings_Notify_Visual_DisplayNotifcationWindow_HowLongToDisplay.Font = new System.Drawing.Font("Verdana", 8.0f);
            numSettings_Notify_Visual_DisplayNotifcationWindow_HowLongToDisplay.ForeColor = System.Drawing.Color.Black;
            numSettings_Notify_Visual_DisplayNotifcationWindow_HowLongToDisplay.Location = new System.Drawing.Point(553, 226);
            numSettings_Notify_Visual_DisplayNotifcationWindow_HowLongToDisplay.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            numSettings_Notify_Visual_DisplayNotifcationWindow_HowLongToDisplay.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            numSettings_Notify_Visual_DisplayNotifcationWindow_HowLongToDisplay.Name = "numSettings_Notify_Visual_DisplayNotifcationWindow_HowLongToDisplay";
            numSettings_Notify_Visual_DisplayNotifcationWindow_HowLongToDisplay.Size = new System.Drawing.Size(50, 20);
            numSettings_Notify_Visual_DisplayNotifcationWindow_HowLongToDisplay.TabIndex = 4;
            numSettings_Notify_Visual_DisplayNotifcationWindow_HowLongToDisplay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            numSettings_Notify_Visual_DisplayNotifcationWindow_HowLongToDisplay.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // lblSettings_Notify_Visual_DisplayNotifcationWindow_Info
            // 
            lblSettings_Notify_Visual_DisplayNotifcationWindow_Info.BackColor = System.Drawing.Color.Transparent;
            lblSettings_Notify_Visual_DisplayNotifcationWindow_Info.Font = new System.Drawing.Font("Verdana", 8.0f);
            lblSettings_Notify_Visual_DisplayNotifcationWindow_Info.ForeColor = System.Drawing.Color.Black;
            lblSettings_Notify_Visual_DisplayNotifcationWindow_Info.Location = new System.Drawing.Point(44, 171);
            lblSettings_Notify_Visual_DisplayNotifcationWindow_Info.Name = "lblSettings_Notify_Visual_DisplayNotifcationWindow_Info";
            lblSettings_Notify_Visual_DisplayNotifcationWindow_Info.Size = new System.Drawing.Size(560, 46);
            lblSettings_Notify_Visual_DisplayNotifcationWindow_Info.TabIndex = 76;
            lblSettings_Notify_Visual_DisplayNotifcationWindow_Info.Text = "Alerts Notification Window information text -- set at runtime, see source code in frmMain...";
            // 
            // lblSettings_Notify_Visual_DisplayInformationWindow
            // 
            lblSettings_Notify_Visual_DisplayInformationWindow.AutoSize = true;
            lblSettings_Notify_Visual_DisplayInformationWindow.BackColor = System.Drawing.Color.Transparent;
            lblSettings_Notify_Visual_DisplayInformationWindow.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            lblSettings_Notify_Visual_DisplayInformationWindow.ForeColor = System.Drawing.Color.Black;
            lblSettings_Notify_Visual_DisplayInformationWindow.Location = new System.Drawing.Point(43, 77);
            lblSettings_Notify_Visual_DisplayInformationWindow.Name = "lblSettings_Notify_Visual_DisplayInformationWindow";
            lblSettings_Notify_Visual_DisplayInformationWindow.Size = new System.Drawing.Size(216, 16);
            lblSettings_Notify_Visual_DisplayInformationWindow.TabIndex = 75;
            lblSettings_Notify_Visual_DisplayInformationWindow.Text = "Taskbar Information Window";
            // 
            // chkSettings_Notify_Visual_DisplayInformationWindow
            // 
            chkSettings_Notify_Visual_DisplayInformationWindow.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            chkSettings_Notify_Visual_DisplayInformationWindow.ForeColor = System.Drawing.Color.MidnightBlue;
            chkSettings_Notify_Visual_DisplayInformationWindow.Location = new System.Drawing.Point(19, 72);
            chkSettings_Notify_Visual_DisplayInformationWindow.Name = "chkSettings_Notify_Visual_DisplayInformationWindow";
            chkSettings_Notify_Visual_DisplayInformationWindow.Size = new System.Drawing.Size(19, 28);
            chkSettings_Notify_Visual_DisplayInformationWindow.TabIndex = 1;
            chkSettings_Notify_Visual_DisplayInformationWindow.Click += new System.EventHandler(chkSettings_Notify_VisualSound_Click);
            // 
            // lblSettings_Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary
            // 
            lblSettings_Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary.AutoSize = true;
            lblSettings_Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary.BackColor = System.Drawing.Color.Transparent;
            lblSettings_Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary.Font = new System.Drawing.Font("Verdana", 7.25f, System.Drawing.FontStyle.Bold);
            lblSettings_Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary.ForeColor = System.Drawing.Color.Black;
            lblSettings_Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary.Location = new System.Drawing.Point(227, 130);
            lblSettings_Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary.Name = "lblSettings_Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary";
            lblSettings_Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary.Size = new System.Drawing.Size(192, 12);
            lblSettings_Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary.TabIndex = 73;
            lblSettings_Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary.Text = "Show Primary Location summary";
            // 
            // cboSettings_Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary
            // 
            cboSettings_Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboSettings_Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary.Font = new System.Drawing.Font("Verdana", 7.25f);
            cboSettings_Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary.Items.AddRange(new object[] {
                "None",
                "Both Global & United States",
                "Global only",
                "United States only"});
            cboSettings_Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary.Location = new System.Drawing.Point(423, 127);
            cboSettings_Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary.Name = "cboSettings_Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary";
            cboSettings_Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary.Size = new System.Drawing.Size(180, 20);
            cboSettings_Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary.TabIndex = 5;
            cboSettings_Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary.SelectedIndexChanged += new System.EventHandler(cboSettings_Selected);
            // 
            // lblSettings_Notify_Visual_DisplayInformationWindow_Info
            // 
            lblSettings_Notify_Visual_DisplayInformationWindow_Info.BackColor = System.Drawing.Color.Transparent;
            lblSettings_Notify_Visual_DisplayInformationWindow_Info.Font = new System.Drawing.Font("Verdana", 8.0f);
            lblSettings_Notify_Visual_DisplayInformationWindow_Info.ForeColor = System.Drawing.Color.Black;
            lblSettings_Notify_Visual_DisplayInformationWindow_Info.Location = new System.Drawing.Point(44, 95);
            lblSettings_Notify_Visual_DisplayInformationWindow_Info.Name = "lblSettings_Notify_Visual_DisplayInformationWindow_Info";
            lblSettings_Notify_Visual_DisplayInformationWindow_Info.Size = new System.Drawing.Size(570, 47);
            lblSettings_Notify_Visual_DisplayInformationWindow_Info.TabIndex = 73;
            lblSettings_Notify_Visual_DisplayInformationWindow_Info.Text = "Taskbar Information Window information text -- set at runtime, see source code in frmMain...";
            // 
            // lblSettings_Notify_Visual_ChangeTaskbarIconForAlerts_Info
            // 
            lblSettings_Notify_Visual_ChangeTaskbarIconForAlerts_Info.BackColor = System.Drawing.Color.Transparent;
            lblSettings_Notify_Visual_ChangeTaskbarIconForAlerts_Info.Font = new System.Drawing.Font("Verdana", 8.0f);
            lblSettings_Notify_Visual_ChangeTaskbarIconForAlerts_Info.ForeColor = System.Drawing.Color.Black;
            lblSettings_Notify_Visual_ChangeTaskbarIconForAlerts_Info.Location = new System.Drawing.Point(44, 26);
            lblSettings_Notify_Visual_ChangeTaskbarIconForAlerts_Info.Name = "lblSettings_Notify_Visual_ChangeTaskbarIconForAlerts_Info";
            lblSettings_Notify_Visual_ChangeTaskbarIconForAlerts_Info.Size = new System.Drawing.Size(567, 47);
            lblSettings_Notify_Visual_ChangeTaskbarIconForAlerts_Info.TabIndex = 72;
            lblSettings_Notify_Visual_ChangeTaskbarIconForAlerts_Info.Text = "Change Taskbar Icon for Alerts information text -- set at runtime, see source code in frmMain...";
            // 
            // lblSettings_Notify_Visual_AutoSwitchToMostSignificantAlert_Info
            // 
            lblSettings_Notify_Visual_AutoSwitchToMostSignificantAlert_Info.BackColor = System.Drawing.Color.Transparent;
            lblSettings_Notify_Visual_AutoSwitchToMostSignificantAlert_Info.Font = new System.Drawing.Font("Verdana", 8.0f);
            lblSettings_Notify_Visual_AutoSwitchToMostSignificantAlert_Info.ForeColor = System.Drawing.Color.Black;
            lblSettings_Notify_Visual_AutoSwitchToMostSignificantAlert_Info.Location = new System.Drawing.Point(44, 261);
            lblSettings_Notify_Visual_AutoSwitchToMostSignificantAlert_Info.Name = "lblSettings_Notify_Visual_AutoSwitchToMostSignificantAlert_Info";
            lblSettings_Notify_Visual_AutoSwitchToMostSignificantAlert_Info.Size = new System.Drawing.Size(575, 65);
            lblSettings_Notify_Visual_AutoSwitchToMostSignificantAlert_Info.TabIndex = 71;
            lblSettings_Notify_Visual_AutoSwitchToMostSignificantAlert_Info.Text = "Auto Switch To Most Significant Alert text -- set at runtime, see source code in frmMain...";
            // 
            // lblSettings_Notify_Visual_DisplayNotifcationWindow
            // 
            lblSettings_Notify_Visual_DisplayNotifcationWindow.AutoSize = true;
            lblSettings_Notify_Visual_DisplayNotifcationWindow.BackColor = System.Drawing.Color.Transparent;
            lblSettings_Notify_Visual_DisplayNotifcationWindow.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            lblSettings_Notify_Visual_DisplayNotifcationWindow.ForeColor = System.Drawing.Color.Black;
            lblSettings_Notify_Visual_DisplayNotifcationWindow.Location = new System.Drawing.Point(44, 155);
            lblSettings_Notify_Visual_DisplayNotifcationWindow.Name = "lblSettings_Notify_Visual_DisplayNotifcationWindow";
            lblSettings_Notify_Visual_DisplayNotifcationWindow.Size = new System.Drawing.Size(249, 16);
            lblSettings_Notify_Visual_DisplayNotifcationWindow.TabIndex = 70;
            lblSettings_Notify_Visual_DisplayNotifcationWindow.Text = "Active Alerts Notification Window";
            // 
            // lblSettings_Notify_Visual_ChangeTaskbarIconForAlerts
            //
            lblSettings_Notify_Visual_ChangeTaskbarIconForAlerts.AutoSize = true;
            lblSettings_Notify_Visual_ChangeTaskbarIconForAlerts.BackColor = System.Drawing.Color.Transparent;
            lblSettings_Notify_Visual_ChangeTaskbarIconForAlerts.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            lblSettings_Notify_Visual_ChangeTaskbarIconForAlerts.ForeColor = System.Drawing.Color.Black;
            lblSettings_Notify_Visual_ChangeTaskbarIconForAlerts.Location = new System.Drawing.Point(43, 9);
            lblSettings_Notify_Visual_ChangeTaskbarIconForAlerts.Name = "lblSettings_Notify_Visual_ChangeTaskbarIconForAlerts";
            lblSettings_Notify_Visual_ChangeTaskbarIconForAlerts.Size = new System.Drawing.Size(231, 16);
            lblSettings_Notify_Visual_ChangeTaskbarIconForAlerts.TabIndex = 69;
            lblSettings_Notify_Visual_ChangeTaskbarIconForAlerts.Text = "Change Taskbar Icon for Alerts";
            // 
            // lblSettings_Notify_Visual_AutoSwitchToMostSignificantAlert
            // 
            lblSettings_Notify_Visual_AutoSwitchToMostSignificantAlert.AutoSize = true;
            lblSettings_Notify_Visual_AutoSwitchToMostSignificantAlert.BackColor = System.Drawing.Color.Transparent;
            lblSettings_Notify_Visual_AutoSwitchToMostSignificantAlert.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            lblSettings_Notify_Visual_AutoSwitchToMostSignificantAlert.ForeColor = System.Drawing.Color.Black;
            lblSettings_Notify_Visual_AutoSwitchToMostSignificantAlert.Location = new System.Drawing.Point(43, 244);
            lblSettings_Notify_Visual_AutoSwitchToMostSignificantAlert.Name = "lblSettings_Notify_Visual_AutoSwitchToMostSignificantAlert";
            lblSettings_Notify_Visual_AutoSwitchToMostSignificantAlert.Size = new System.Drawing.Size(223, 16);
            lblSettings_Notify_Visual_AutoSwitchToMostSignificantAlert.TabIndex = 68;
            lblSettings_Notify_Visual_AutoSwitchToMostSignificantAlert.Text = "Automatically Switch Screens";
            // 
            // chkSettings_Notify_Visual_DisplayNotifcationWindow
            // 
            chkSettings_Notify_Visual_DisplayNotifcationWindow.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            chkSettings_Notify_Visual_DisplayNotifcationWindow.ForeColor = System.Drawing.Color.MidnightBlue;
            chkSettings_Notify_Visual_DisplayNotifcationWindow.Location = new System.Drawing.Point(19, 150);
            chkSettings_Notify_Visual_DisplayNotifcationWindow.Name = "chkSettings_Notify_Visual_DisplayNotifcationWindow";
            chkSettings_Notify_Visual_DisplayNotifcationWindow.Size = new System.Drawing.Size(19, 28);
            chkSettings_Notify_Visual_DisplayNotifcationWindow.TabIndex = 2;
            chkSettings_Notify_Visual_DisplayNotifcationWindow.Click += new System.EventHandler(chkSettings_Notify_VisualSound_Click);
            // 
            // chkSettings_Notify_Visual_ChangeTaskbarIconForAlerts
            //
            chkSettings_Notify_Visual_ChangeTaskbarIconForAlerts.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            chkSettings_Notify_Visual_ChangeTaskbarIconForAlerts.ForeColor = System.Drawing.Color.MidnightBlue;
            chkSettings_Notify_Visual_ChangeTaskbarIconForAlerts.Location = new System.Drawing.Point(19, 4);
            chkSettings_Notify_Visual_ChangeTaskbarIconForAlerts.Name = "chkSettings_Notify_Visual_ChangeTaskbarIconForAlerts";
            chkSettings_Notify_Visual_ChangeTaskbarIconForAlerts.Size = new System.Drawing.Size(19, 28);
            chkSettings_Notify_Visual_ChangeTaskbarIconForAlerts.TabIndex = 0;
            chkSettings_Notify_Visual_ChangeTaskbarIconForAlerts.Click += new System.EventHandler(chkSettings_Notify_VisualSound_Click);
            // 
            // chkSettings_Notify_Visual_AutoSwitchToMostSignificantAlert
            // 
            chkSettings_Notify_Visual_AutoSwitchToMostSignificantAlert.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            chkSettings_Notify_Visual_AutoSwitchToMostSignificantAlert.ForeColor = System.Drawing.Color.MidnightBlue;
            chkSettings_Notify_Visual_AutoSwitchToMostSignificantAlert.Location = new System.Drawing.Point(19, 239);
        }
    }
}
