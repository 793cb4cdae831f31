/*
 * Sets up the tropical outlook and cyclone link labels; clicks go to shared handlers and mouse
 * moves go to frmMain_MouseMove.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics.PerformanceData;
using System.Drawing;
using System.ServiceModel.Channels;

namespace EarthAlerts
{
    public partial class frmMain : System.Windows.Forms.Form
    {

        /// <summary>
        /// Both group boxes start hidden at (900, 900), and most of the invest links start hidden
        /// too.
        /// </summary>
        private void InitializeComponentPart5()
        {
            linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Models.LinkClicked += linkContent_Global_Tropical_WeatherOutlook_Detail_Click;
            linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Models.MouseMove += frmMain_MouseMove;
            // 
            // linkContent_Global_Tropical_Weather_Outlook_Invest3_Image_Satellite
            // 
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Satellite.AutoSize = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Satellite.DisabledLinkColor = System.Drawing.Color.DarkGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Satellite.Font = new System.Drawing.Font("Verdana", 9F);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Satellite.ForeColor = System.Drawing.Color.DimGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Satellite.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Satellite.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Satellite.Location = new System.Drawing.Point(616, 25);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Satellite.Name = "linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Satellite";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Satellite.Size = new System.Drawing.Size(55, 20);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Satellite.TabIndex = 11;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Satellite.TabStop = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Satellite.Tag = "";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Satellite.Text = "Satellite";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Satellite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Satellite.UseCompatibleTextRendering = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Satellite.Visible = false;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Satellite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_Global_Tropical_WeatherOutlook_Detail_Click);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Satellite.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
            // 
            // linkContent_Global_Tropical_Weather_Outlook_Invest4_Name
            // 
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Name.AutoSize = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Name.BackColor = System.Drawing.Color.DimGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Name.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Name.ForeColor = System.Drawing.Color.Yellow;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Name.Location = new System.Drawing.Point(478, 43);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Name.Name = "linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Name";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Name.Size = new System.Drawing.Size(71, 14);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Name.TabIndex = 229;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Name.Text = "Invest XX";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Name.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Name.Visible = false;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Name.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
            // 
            // linkContent_Global_Tropical_Weather_Outlook_Invest3_Name
            // 
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Name.AutoSize = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Name.BackColor = System.Drawing.Color.DimGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Name.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Name.ForeColor = System.Drawing.Color.Yellow;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Name.Location = new System.Drawing.Point(478, 27);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Name.Name = "linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Name";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Name.Size = new System.Drawing.Size(71, 14);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Name.TabIndex = 224;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Name.Text = "Invest XX";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Name.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Name.Visible = false;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Name.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
            // 
            // linkContent_Global_Tropical_Weather_Outlook_Invest2_Image_Models
            // 
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Models.AutoSize = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Models.DisabledLinkColor = System.Drawing.Color.DarkGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Models.Font = new System.Drawing.Font("Verdana", 9F);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Models.ForeColor = System.Drawing.Color.DimGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Models.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Models.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Models.Location = new System.Drawing.Point(356, 41);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Models.Name = "linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Models";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Models.Size = new System.Drawing.Size(47, 20);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Models.TabIndex = 8;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Models.TabStop = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Models.Tag = "";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Models.Text = "Models";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Models.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Models.UseCompatibleTextRendering = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Models.Visible = false;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Models.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_Global_Tropical_WeatherOutlook_Detail_Click);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Models.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
            // 
            // linkContent_Global_Tropical_Weather_Outlook_Invest2_Image_Satellite
            // 
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Satellite.AutoSize = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Satellite.DisabledLinkColor = System.Drawing.Color.DarkGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Satellite.Font = new System.Drawing.Font("Verdana", 9F);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Satellite.ForeColor = System.Drawing.Color.DimGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Satellite.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Satellite.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Satellite.Location = new System.Drawing.Point(406, 41);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Satellite.Name = "linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Satellite";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Satellite.Size = new System.Drawing.Size(55, 20);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Satellite.TabIndex = 9;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Satellite.TabStop = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Satellite.Tag = "";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Satellite.Text = "Satellite";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Satellite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Satellite.UseCompatibleTextRendering = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Satellite.Visible = false;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Satellite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_Global_Tropical_WeatherOutlook_Detail_Click);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Satellite.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
            // 
            // linkContent_Global_Tropical_Weather_Outlook_Invest1_Image_Models
            // 
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Models.AutoSize = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Models.DisabledLinkColor = System.Drawing.Color.DarkGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Models.Font = new System.Drawing.Font("Verdana", 9F);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Models.ForeColor = System.Drawing.Color.DimGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Models.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Models.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Models.Location = new System.Drawing.Point(356, 25);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Models.Name = "linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Models";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Models.Size = new System.Drawing.Size(47, 20);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Models.TabIndex = 6;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Models.TabStop = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Models.Tag = "";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Models.Text = "Models";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Models.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Models.UseCompatibleTextRendering = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Models.Visible = false;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Models.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_Global_Tropical_WeatherOutlook_Detail_Click);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Models.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
            // 
            // linkContent_Global_Tropical_Weather_Outlook_Invest1_Image_Satellite
            // 
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Satellite.AutoSize = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Satellite.DisabledLinkColor = System.Drawing.Color.DarkGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Satellite.Font = new System.Drawing.Font("Verdana", 9F);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Satellite.ForeColor = System.Drawing.Color.DimGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Satellite.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Satellite.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Satellite.Location = new System.Drawing.Point(406, 25);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Satellite.Name = "linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Satellite";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Satellite.Size = new System.Drawing.Size(55, 20);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Satellite.TabIndex = 7;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Satellite.TabStop = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Satellite.Tag = "";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Satellite.Text = "Satellite";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Satellite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Satellite.UseCompatibleTextRendering = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Satellite.Visible = false;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Satellite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_Global_Tropical_WeatherOutlook_Detail_Click);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Satellite.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
            // 
            // linkContent_Global_Tropical_Weather_Outlook_Invest2_Name
            // 
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Name.AutoSize = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Name.BackColor = System.Drawing.Color.DimGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Name.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Name.ForeColor = System.Drawing.Color.Yellow;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Name.Location = new System.Drawing.Point(268, 43);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Name.Name = "linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Name";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Name.Size = new System.Drawing.Size(71, 14);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Name.TabIndex = 223;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Name.Text = "Invest XX";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Name.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Name.Visible = false;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Name.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
            // 
            // linkContent_Global_Tropical_Weather_Outlook_Invest1_Name
            // 
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Name.AutoSize = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Name.BackColor = System.Drawing.Color.DimGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Name.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Name.ForeColor = System.Drawing.Color.Yellow;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Name.Location = new System.Drawing.Point(268, 27);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Name.Name = "linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Name";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Name.Size = new System.Drawing.Size(71, 14);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Name.TabIndex = 2;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Name.Text = "Invest XX";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Name.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Name.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
            // 
            // linkContent_Global_tropical_weatheroutlook_detailnews
            // 
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_News.AutoSize = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_News.BackColor = System.Drawing.Color.Transparent;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_News.DisabledLinkColor = System.Drawing.Color.DarkGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_News.Font = new System.Drawing.Font("Verdana", 9F);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_News.ForeColor = System.Drawing.Color.DimGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_News.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_News.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_News.Location = new System.Drawing.Point(647, 9);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_News.Name = "linkContent_Global_Tropical_WeatherOutlook_Detail_News";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_News.Size = new System.Drawing.Size(42, 20);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_News.TabIndex = 14;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_News.TabStop = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_News.Tag = "";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_News.Text = "NEWS";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_News.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_News.UseCompatibleTextRendering = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_News.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_Global_Tropical_WeatherOutlook_Detail_Click);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_News.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
            // 
            // linkContent_Global_Tropical_Weather_Outlook_Image1_Map
            // 
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image1_Map.AutoSize = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image1_Map.DisabledLinkColor = System.Drawing.Color.DarkGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image1_Map.Font = new System.Drawing.Font("Verdana", 9F);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image1_Map.ForeColor = System.Drawing.Color.DimGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image1_Map.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image1_Map.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image1_Map.Location = new System.Drawing.Point(141, 25);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image1_Map.Name = "linkContent_Global_Tropical_WeatherOutlook_Detail_Image1_Map";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image1_Map.Size = new System.Drawing.Size(42, 20);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image1_Map.TabIndex = 2;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image1_Map.TabStop = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image1_Map.Tag = "";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image1_Map.Text = "Map 1";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image1_Map.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image1_Map.UseCompatibleTextRendering = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image1_Map.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_Global_Tropical_WeatherOutlook_Detail_Click);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image1_Map.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
            // 
            // linkContent_Global_Tropical_Weather_Outlook_Image3_Satellite
            // 
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image3_Satellite.AutoSize = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image3_Satellite.DisabledLinkColor = System.Drawing.Color.DarkGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image3_Satellite.Font = new System.Drawing.Font("Verdana", 9F);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image3_Satellite.ForeColor = System.Drawing.Color.DimGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image3_Satellite.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image3_Satellite.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image3_Satellite.Location = new System.Drawing.Point(191, 25);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image3_Satellite.Name = "linkContent_Global_Tropical_WeatherOutlook_Detail_Image3_Satellite";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image3_Satellite.Size = new System.Drawing.Size(67, 20);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image3_Satellite.TabIndex = 4;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image3_Satellite.TabStop = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image3_Satellite.Tag = "";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image3_Satellite.Text = "Satellite 1";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image3_Satellite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image3_Satellite.UseCompatibleTextRendering = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image3_Satellite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_Global_Tropical_WeatherOutlook_Detail_Click);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image3_Satellite.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
            // 
            // linkContent_Global_Tropical_Weather_Outlook_Report1_Outlook
            // 
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report1_Outlook.AutoSize = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report1_Outlook.DisabledLinkColor = System.Drawing.Color.DarkGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report1_Outlook.Font = new System.Drawing.Font("Verdana", 9F);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report1_Outlook.ForeColor = System.Drawing.Color.DimGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report1_Outlook.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report1_Outlook.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report1_Outlook.Location = new System.Drawing.Point(7, 25);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report1_Outlook.Name = "linkContent_Global_Tropical_WeatherOutlook_Detail_Report1_Outlook";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report1_Outlook.Size = new System.Drawing.Size(104, 20);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report1_Outlook.TabIndex = 0;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report1_Outlook.TabStop = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report1_Outlook.Tag = "";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report1_Outlook.Text = "Tropical Outlook";
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report1_Outlook.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report1_Outlook.UseCompatibleTextRendering = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report1_Outlook.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_Global_Tropical_WeatherOutlook_Detail_Click);
            this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report1_Outlook.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
            // 
            // gbContent_Global_Tropical_Outlook_Options
            // 
            this.gbContent_Global_Tropical_Outlook_Options.BackColor = System.Drawing.Color.Transparent;
            this.gbContent_Global_Tropical_Outlook_Options.Controls.Add(this.linkContent_Global_Tropical_WeatherOutlook_Option_WesternPacific);
            this.gbContent_Global_Tropical_Outlook_Options.Controls.Add(this.linkContent_Global_Tropical_WeatherOutlook_Option_IndianOcean);
            this.gbContent_Global_Tropical_Outlook_Options.Controls.Add(this.linkContent_Global_Tropical_WeatherOutlook_Option_EasternPacific);
            this.gbContent_Global_Tropical_Outlook_Options.Controls.Add(this.linkContent_Global_Tropical_WeatherOutlook_Option_SouthPacific);
            this.gbContent_Global_Tropical_Outlook_Options.Controls.Add(this.linkContent_Global_Tropical_WeatherOutlook_Option_CentralPacific);
            this.gbContent_Global_Tropical_Outlook_Options.Controls.Add(this.linkContent_Global_Tropical_WeatherOutlook_Option_NorthAtlantic);
            this.gbContent_Global_Tropical_Outlook_Options.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.gbContent_Global_Tropical_Outlook_Options.Location = new System.Drawing.Point(900, 900);
            this.gbContent_Global_Tropical_Outlook_Options.Name = "gbContent_Global_Tropical_Outlook_Options";
            this.gbContent_Global_Tropical_Outlook_Options.Size = new System.Drawing.Size(695, 39);
            this.gbContent_Global_Tropical_Outlook_Options.TabIndex = 199;
            this.gbContent_Global_Tropical_Outlook_Options.TabStop = false;
            this.gbContent_Global_Tropical_Outlook_Options.Text = "    Tropical Regions";
            this.gbContent_Global_Tropical_Outlook_Options.Visible = false;
            this.gbContent_Global_Tropical_Outlook_Options.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
            // 
            // linkContent_Global_Tropical_WeatherOutlook_Option_WesternPacific
            // 
            this.linkContent_Global_Tropical_WeatherOutlook_Option_WesternPacific.AutoSize = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_WesternPacific.DisabledLinkColor = System.Drawing.Color.DarkGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_WesternPacific.Font = new System.Drawing.Font("Verdana", 9F);
            this.linkContent_Global_Tropical_WeatherOutlook_Option_WesternPacific.ForeColor = System.Drawing.Color.DimGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_WesternPacific.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
            this.linkContent_Global_Tropical_WeatherOutlook_Option_WesternPacific.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_WesternPacific.Location = new System.Drawing.Point(362, 19);
            this.linkContent_Global_Tropical_WeatherOutlook_Option_WesternPacific.Name = "linkContent_Global_Tropical_WeatherOutlook_Option_WesternPacific";
            this.linkContent_Global_Tropical_WeatherOutlook_Option_WesternPacific.Size = new System.Drawing.Size(98, 20);
            this.linkContent_Global_Tropical_WeatherOutlook_Option_WesternPacific.TabIndex = 3;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_WesternPacific.TabStop = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_WesternPacific.Tag = "";
            this.linkContent_Global_Tropical_WeatherOutlook_Option_WesternPacific.Text = "Western Pacific";
            this.linkContent_Global_Tropical_WeatherOutlook_Option_WesternPacific.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_WesternPacific.UseCompatibleTextRendering = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_WesternPacific.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_Global_Tropical_WeatherOutlook_Option_Click);
            this.linkContent_Global_Tropical_WeatherOutlook_Option_WesternPacific.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
            // 
            // linkContent_Global_Tropical_WeatherOutlook_Option_IndianOcean
            // 
            this.linkContent_Global_Tropical_WeatherOutlook_Option_IndianOcean.AutoSize = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_IndianOcean.DisabledLinkColor = System.Drawing.Color.DarkGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_IndianOcean.Font = new System.Drawing.Font("Verdana", 9F);
            this.linkContent_Global_Tropical_WeatherOutlook_Option_IndianOcean.ForeColor = System.Drawing.Color.DimGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_IndianOcean.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
            this.linkContent_Global_Tropical_WeatherOutlook_Option_IndianOcean.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_IndianOcean.Location = new System.Drawing.Point(603, 19);
            this.linkContent_Global_Tropical_WeatherOutlook_Option_IndianOcean.Name = "linkContent_Global_Tropical_WeatherOutlook_Option_IndianOcean";
            this.linkContent_Global_Tropical_WeatherOutlook_Option_IndianOcean.Size = new System.Drawing.Size(87, 20);
            this.linkContent_Global_Tropical_WeatherOutlook_Option_IndianOcean.TabIndex = 5;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_IndianOcean.TabStop = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_IndianOcean.Tag = "";
            this.linkContent_Global_Tropical_WeatherOutlook_Option_IndianOcean.Text = "Indian Ocean";
            this.linkContent_Global_Tropical_WeatherOutlook_Option_IndianOcean.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_IndianOcean.UseCompatibleTextRendering = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_IndianOcean.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_Global_Tropical_WeatherOutlook_Option_Click);
            this.linkContent_Global_Tropical_WeatherOutlook_Option_IndianOcean.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
            // 
            // linkContent_Global_Tropical_WeatherOutlook_Option_EasternPacific
            // 
            this.linkContent_Global_Tropical_WeatherOutlook_Option_EasternPacific.AutoSize = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_EasternPacific.DisabledLinkColor = System.Drawing.Color.DarkGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_EasternPacific.Font = new System.Drawing.Font("Verdana", 9F);
            this.linkContent_Global_Tropical_WeatherOutlook_Option_EasternPacific.ForeColor = System.Drawing.Color.DimGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_EasternPacific.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
            this.linkContent_Global_Tropical_WeatherOutlook_Option_EasternPacific.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_EasternPacific.Location = new System.Drawing.Point(124, 19);
            this.linkContent_Global_Tropical_WeatherOutlook_Option_EasternPacific.Name = "linkContent_Global_Tropical_WeatherOutlook_Option_EasternPacific";
            this.linkContent_Global_Tropical_WeatherOutlook_Option_EasternPacific.Size = new System.Drawing.Size(94, 20);
            this.linkContent_Global_Tropical_WeatherOutlook_Option_EasternPacific.TabIndex = 1;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_EasternPacific.TabStop = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_EasternPacific.Tag = "";
            this.linkContent_Global_Tropical_WeatherOutlook_Option_EasternPacific.Text = "Eastern Pacific";
            this.linkContent_Global_Tropical_WeatherOutlook_Option_EasternPacific.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_EasternPacific.UseCompatibleTextRendering = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_EasternPacific.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_Global_Tropical_WeatherOutlook_Option_Click);
            this.linkContent_Global_Tropical_WeatherOutlook_Option_EasternPacific.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
            // 
            // linkContent_Global_Tropical_WeatherOutlook_Option_SouthPacific
            // 
            this.linkContent_Global_Tropical_WeatherOutlook_Option_SouthPacific.AutoSize = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_SouthPacific.DisabledLinkColor = System.Drawing.Color.DarkGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_SouthPacific.Font = new System.Drawing.Font("Verdana", 9F);
            this.linkContent_Global_Tropical_WeatherOutlook_Option_SouthPacific.ForeColor = System.Drawing.Color.DimGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_SouthPacific.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
            this.linkContent_Global_Tropical_WeatherOutlook_Option_SouthPacific.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_SouthPacific.Location = new System.Drawing.Point(490, 19);
            this.linkContent_Global_Tropical_WeatherOutlook_Option_SouthPacific.Name = "linkContent_Global_Tropical_WeatherOutlook_Option_SouthPacific";
            this.linkContent_Global_Tropical_WeatherOutlook_Option_SouthPacific.Size = new System.Drawing.Size(84, 20);
            this.linkContent_Global_Tropical_WeatherOutlook_Option_SouthPacific.TabIndex = 4;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_SouthPacific.TabStop = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_SouthPacific.Tag = "";
            this.linkContent_Global_Tropical_WeatherOutlook_Option_SouthPacific.Text = "South Pacific";
            this.linkContent_Global_Tropical_WeatherOutlook_Option_SouthPacific.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_SouthPacific.UseCompatibleTextRendering = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_SouthPacific.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_Global_Tropical_WeatherOutlook_Option_Click);
            this.linkContent_Global_Tropical_WeatherOutlook_Option_SouthPacific.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
            // 
            // linkContent_Global_Tropical_WeatherOutlook_Option_CentralPacific
            // 
            this.linkContent_Global_Tropical_WeatherOutlook_Option_CentralPacific.AutoSize = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_CentralPacific.DisabledLinkColor = System.Drawing.Color.DarkGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_CentralPacific.Font = new System.Drawing.Font("Verdana", 9F);
            this.linkContent_Global_Tropical_WeatherOutlook_Option_CentralPacific.ForeColor = System.Drawing.Color.DimGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_CentralPacific.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
            this.linkContent_Global_Tropical_WeatherOutlook_Option_CentralPacific.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_CentralPacific.Location = new System.Drawing.Point(243, 19);
            this.linkContent_Global_Tropical_WeatherOutlook_Option_CentralPacific.Name = "linkContent_Global_Tropical_WeatherOutlook_Option_CentralPacific";
            this.linkContent_Global_Tropical_WeatherOutlook_Option_CentralPacific.Size = new System.Drawing.Size(92, 20);
            this.linkContent_Global_Tropical_WeatherOutlook_Option_CentralPacific.TabIndex = 2;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_CentralPacific.TabStop = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_CentralPacific.Tag = "";
            this.linkContent_Global_Tropical_WeatherOutlook_Option_CentralPacific.Text = "Central Pacific";
            this.linkContent_Global_Tropical_WeatherOutlook_Option_CentralPacific.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_CentralPacific.UseCompatibleTextRendering = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_CentralPacific.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_Global_Tropical_WeatherOutlook_Option_Click);
            this.linkContent_Global_Tropical_WeatherOutlook_Option_CentralPacific.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
            // 
            // linkContent_Global_Tropical_WeatherOutlook_Option_NorthAtlantic
            // 
            this.linkContent_Global_Tropical_WeatherOutlook_Option_NorthAtlantic.AutoSize = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_NorthAtlantic.DisabledLinkColor = System.Drawing.Color.DarkGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_NorthAtlantic.Font = new System.Drawing.Font("Verdana", 9F);
            this.linkContent_Global_Tropical_WeatherOutlook_Option_NorthAtlantic.ForeColor = System.Drawing.Color.DimGray;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_NorthAtlantic.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
            this.linkContent_Global_Tropical_WeatherOutlook_Option_NorthAtlantic.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_NorthAtlantic.Location = new System.Drawing.Point(6, 19);
            this.linkContent_Global_Tropical_WeatherOutlook_Option_NorthAtlantic.Name = "linkContent_Global_Tropical_WeatherOutlook_Option_NorthAtlantic";
            this.linkContent_Global_Tropical_WeatherOutlook_Option_NorthAtlantic.Size = new System.Drawing.Size(90, 20);
            this.linkContent_Global_Tropical_WeatherOutlook_Option_NorthAtlantic.TabIndex = 0;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_NorthAtlantic.TabStop = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_NorthAtlantic.Tag = "";
            this.linkContent_Global_Tropical_WeatherOutlook_Option_NorthAtlantic.Text = "North Atlantic";
            this.linkContent_Global_Tropical_WeatherOutlook_Option_NorthAtlantic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_NorthAtlantic.UseCompatibleTextRendering = true;
            this.linkContent_Global_Tropical_WeatherOutlook_Option_NorthAtlantic.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_Global_Tropical_WeatherOutlook_Option_Click);
            this.linkContent_Global_Tropical_WeatherOutlook_Option_NorthAtlantic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
            // 
            // gbContent_Global_Tropical_Cyclone_Details
            // 
            this.gbContent_Global_Tropical_Cyclone_Details.BackColor = System.Drawing.Color.Transparent;
            this.gbContent_Global_Tropical_Cyclone_Details.Controls.Add(this.lblContent_Global_Tropical_Cyclone_Detail_Divider);
            this.gbContent_Global_Tropical_Cyclone_Details.Controls.Add(this.linkContent_Global_Tropical_Cyclone_Detail_Online_GoogleEarth);
            this.gbContent_Global_Tropical_Cyclone_Details.Controls.Add(this.linkContent_Global_Tropical_Cyclone_Detail_Image_Tracking);
            this.gbContent_Global_Tropical_Cyclone_Details.Controls.Add(this.linkContent_Global_Tropical_Cyclone_Detail_Image_ComputerModels);
            this.gbContent_Global_Tropical_Cyclone_Details.Controls.Add(this.linkContent_Global_Tropical_Cyclone_Detail_Image_Alerts);
            this.gbContent_Global_Tropical_Cyclone_Details.Controls.Add(this.linkContent_Global_Tropical_Cyclone_Detail_Image_Radar);
            this.gbContent_Global_Tropical_Cyclone_Details.Controls.Add(this.linkContent_Global_Tropical_Cyclone_Detail_Image_StormSurge);
            this.gbContent_Global_Tropical_Cyclone_Details.Controls.Add(this.linkContent_Global_Tropical_Cyclone_Detail_Image_Winds);
            this.gbContent_Global_Tropical_Cyclone_Details.Controls.Add(this.linkContent_Global_Tropical_Cyclone_Detail_Image_StormHistory);
            this.gbContent_Global_Tropical_Cyclone_Details.Controls.Add(this.linkContent_Global_Tropical_Cyclone_Detail_News);
            this.gbContent_Global_Tropical_Cyclone_Details.Controls.Add(this.linkContent_Global_Tropical_Cyclone_Detail_Online_WeatherUnderground);
            this.gbContent_Global_Tropical_Cyclone_Details.Controls.Add(this.linkContent_Global_Tropical_Cyclone_Detail_SatelliteLoop);
            this.gbContent_Global_Tropical_Cyclone_Details.Controls.Add(this.linkContent_Global_Tropical_Cyclone_Detail_Online_NationalWeatherService);
            this.gbContent_Global_Tropical_Cyclone_Details.Controls.Add(this.linkContent_Global_Tropical_Cyclone_Detail_JumpTo_TropicalWeatherOutlooks);
            this.gbContent_Global_Tropical_Cyclone_Details.Controls.Add(this.lblContent_Global_Tropical_Cyclone_Detail_Header_Reports);
            this.gbContent_Global_Tropical_Cyclone_Details.Controls.Add(this.lblContent_Global_Tropical_Cyclone_Detail_Header_Maps);
            this.gbContent_Global_Tropical_Cyclone_Details.Controls.Add(this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_HighResolution);
            this.gbContent_Global_Tropical_Cyclone_Details.Controls.Add(this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_Basic);
            this.gbContent_Global_Tropical_Cyclone_Details.Controls.Add(this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_WaterVapor);
            this.gbContent_Global_Tropical_Cyclone_Details.Controls.Add(this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_RGB);
            this.gbContent_Global_Tropical_Cyclone_Details.Controls.Add(this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_ColorInfrared);
            this.gbContent_Global_Tropical_Cyclone_Details.Controls.Add(this.lblContent_Global_Tropical_Cyclone_Detail_Header_Satellite);
            this.gbContent_Global_Tropical_Cyclone_Details.Controls.Add(this.linkContent_Global_Tropical_Cyclone_Detail_Report1);
            this.gbContent_Global_Tropical_Cyclone_Details.Controls.Add(this.linkContent_Global_Tropical_Cyclone_Detail_Report2);
            this.gbContent_Global_Tropical_Cyclone_Details.Controls.Add(this.linkContent_Global_Tropical_Cyclone_Detail_Report3);
            this.gbContent_Global_Tropical_Cyclone_Details.Controls.Add(this.linkContent_Global_Tropical_Cyclone_Detail_Report4);
            this.gbContent_Global_Tropical_Cyclone_Details.Controls.Add(this.linkContent_Global_Tropical_Cyclone_Detail_Report5);
            this.gbContent_Global_Tropical_Cyclone_Details.Controls.Add(this.linkContent_Global_Tropical_Cyclone_Detail_Report6);
            this.gbContent_Global_Tropical_Cyclone_Details.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.gbContent_Global_Tropical_Cyclone_Details.ForeColor = System.Drawing.Color.RoyalBlue;
            this.gbContent_Global_Tropical_Cyclone_Details.Location = new System.Drawing.Point(900, 900);
            this.gbContent_Global_Tropical_Cyclone_Details.Name = "gbContent_Global_Tropical_Cyclone_Details";
            this.gbContent_Global_Tropical_Cyclone_Details.Size = new System.Drawing.Size(695, 100);
            this.gbContent_Global_Tropical_Cyclone_Details.TabIndex = 198;
            this.gbContent_Global_Tropical_Cyclone_Details.TabStop = false;
            this.gbContent_Global_Tropical_Cyclone_Details.Text = "Tropical Cyclone - <Storm Type> <STORM NAME>";
            this.gbContent_Global_Tropical_Cyclone_Details.Visible = false;
            this.gbContent_Global_Tropical_Cyclone_Details.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
            // 
            // lblContent_Global_Tropical_Cyclone_Detail_Divider
            // 
            this.lblContent_Global_Tropical_Cyclone_Detail_Divider.BackColor = System.Drawing.Color.DimGray;
            this.lblContent_Global_Tropical_Cyclone_Detail_Divider.Font = new System.Drawing.Font("Verdana", 6F);
            this.lblContent_Global_Tropical_Cyclone_Detail_Divider.ForeColor = System.Drawing.Color.DimGray;
            this.lblContent_Global_Tropical_Cyclone_Detail_Divider.Location = new System.Drawing.Point(9, 80);
            this.lblContent_Global_Tropical_Cyclone_Detail_Divider.Name = "lblContent_Global_Tropical_Cyclone_Detail_Divider";
            this.lblContent_Global_Tropical_Cyclone_Detail_Divider.Size = new System.Drawing.Size(676, 1);
            this.lblContent_Global_Tropical_Cyclone_Detail_Divider.TabIndex = 20;
            // 
            // linkContent_Global_Tropical_Cyclone_Detail_Online_GoogleEarth
            // 
            this.linkContent_Global_Tropical_Cyclone_Detail_Online_GoogleEarth.AutoSize = true;
            this.linkContent_Global_Tropical_Cyclone_Detail_Online_GoogleEarth.DisabledLinkColor = System.Drawing.Color.DarkGray;
            this.linkContent_Global_Tropical_Cyclone_Detail_Online_GoogleEarth.Font = new System.Drawing.Font("Verdana", 8F);
            this.linkContent_Global_Tropical_Cyclone_Detail_Online_GoogleEarth.ForeColor = System.Drawing.Color.DimGray;
            this.linkContent_Global_Tropical_Cyclone_Detail_Online_GoogleEarth.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
            this.linkContent_Global_Tropical_Cyclone_Detail_Online_GoogleEarth.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkContent_Global_Tropical_Cyclone_Detail_Online_GoogleEarth.LinkColor = System.Drawing.Color.Blue;
            this.linkContent_Global_Tropical_Cyclone_Detail_Online_GoogleEarth.Location = new System.Drawing.Point(220, 81);
            this.linkContent_Global_Tropical_Cyclone_Detail_Online_GoogleEarth.Name = "linkContent_Global_Tropical_Cyclone_Detail_Online_GoogleEarth";
            this.linkContent_Global_Tropical_Cyclone_Detail_Online_GoogleEarth.Size = new System.Drawing.Size(86, 18);
            this.linkContent_Global_Tropical_Cyclone_Detail_Online_GoogleEarth.TabIndex = 21;
            this.linkContent_Global_Tropical_Cyclone_Detail_Online_GoogleEarth.TabStop = true;
            this.linkContent_Global_Tropical_Cyclone_Detail_Online_GoogleEarth.Tag = "";
            this.linkContent_Global_Tropical_Cyclone_Detail_Online_GoogleEarth.Text = "Google Earth™";
            this.linkContent_Global_Tropical_Cyclone_Detail_Online_GoogleEarth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkContent_Global_Tropical_Cyclone_Detail_Online_GoogleEarth.UseCompatibleTextRendering = true;
            this.linkContent_Global_Tropical_Cyclone_Detail_Online_GoogleEarth.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_Global_Tropical_Cyclone_Detail_Click);
            this.linkContent_Global_Tropical_Cyclone_Detail_Online_GoogleEarth.MouseHover += new System.EventHandler(this.linkContent_Detail_GoogleEarth_MouseHover);
            this.linkContent_Global_Tropical_Cyclone_Detail_Online_GoogleEarth.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
            // 
            // linkContent_Global_Tropical_Cyclone_Detail_Image_Tracking
            // 
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Tracking.AutoSize = true;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Tracking.DisabledLinkColor = System.Drawing.Color.DarkGray;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Tracking.Font = new System.Drawing.Font("Verdana", 8F);
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Tracking.ForeColor = System.Drawing.Color.DimGray;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Tracking.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Tracking.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Tracking.Location = new System.Drawing.Point(391, 29);
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Tracking.Name = "linkContent_Global_Tropical_Cyclone_Detail_Image_Tracking";
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Tracking.Size = new System.Drawing.Size(50, 18);
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Tracking.TabIndex = 6;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Tracking.TabStop = true;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Tracking.Tag = "";
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Tracking.Text = "Tracking";
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Tracking.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Tracking.UseCompatibleTextRendering = true;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Tracking.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_Global_Tropical_Cyclone_Detail_Click);
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Tracking.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
            // 
            // linkContent_Global_Tropical_Cyclone_Detail_Image_ComputerModels
            // 
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_ComputerModels.AutoSize = true;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_ComputerModels.DisabledLinkColor = System.Drawing.Color.DarkGray;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_ComputerModels.Font = new System.Drawing.Font("Verdana", 8F);
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_ComputerModels.ForeColor = System.Drawing.Color.DimGray;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_ComputerModels.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_ComputerModels.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_ComputerModels.Location = new System.Drawing.Point(477, 29);
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_ComputerModels.Name = "linkContent_Global_Tropical_Cyclone_Detail_Image_ComputerModels";
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_ComputerModels.Size = new System.Drawing.Size(42, 18);
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_ComputerModels.TabIndex = 7;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_ComputerModels.TabStop = true;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_ComputerModels.Tag = "";
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_ComputerModels.Text = "Models";
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_ComputerModels.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_ComputerModels.UseCompatibleTextRendering = true;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_ComputerModels.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_Global_Tropical_Cyclone_Detail_Click);
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_ComputerModels.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
            // 
            // linkContent_Global_Tropical_Cyclone_Detail_Image_Alerts
            // 
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Alerts.AutoSize = true;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Alerts.DisabledLinkColor = System.Drawing.Color.DarkGray;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Alerts.Font = new System.Drawing.Font("Verdana", 8F);
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Alerts.ForeColor = System.Drawing.Color.DimGray;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Alerts.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Alerts.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Alerts.Location = new System.Drawing.Point(391, 45);
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Alerts.Name = "linkContent_Global_Tropical_Cyclone_Detail_Image_Alerts";
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Alerts.Size = new System.Drawing.Size(36, 18);
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Alerts.TabIndex = 8;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Alerts.TabStop = true;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Alerts.Tag = "";
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Alerts.Text = "Alerts";
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Alerts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Alerts.UseCompatibleTextRendering = true;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Alerts.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_Global_Tropical_Cyclone_Detail_Click);
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Alerts.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
            // 
            // linkContent_Global_Tropical_Cyclone_Detail_Image_Radar
            // 
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Radar.AutoSize = true;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Radar.DisabledLinkColor = System.Drawing.Color.DarkGray;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Radar.Font = new System.Drawing.Font("Verdana", 8F);
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Radar.ForeColor = System.Drawing.Color.DimGray;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Radar.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Radar.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Radar.Location = new System.Drawing.Point(436, 45);
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Radar.Name = "linkContent_Global_Tropical_Cyclone_Detail_Image_Radar";
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Radar.Size = new System.Drawing.Size(36, 18);
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Radar.TabIndex = 9;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Radar.TabStop = true;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Radar.Tag = "";
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Radar.Text = "Radar";
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Radar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Radar.UseCompatibleTextRendering = true;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Radar.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_Global_Tropical_Cyclone_Detail_Click);
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Radar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
            // 
            // linkContent_Global_Tropical_Cyclone_Detail_Image_StormSurge
            // 
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_StormSurge.AutoSize = true;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_StormSurge.DisabledLinkColor = System.Drawing.Color.DarkGray;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_StormSurge.Font = new System.Drawing.Font("Verdana", 8F);
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_StormSurge.ForeColor = System.Drawing.Color.DimGray;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_StormSurge.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_StormSurge.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_StormSurge.Location = new System.Drawing.Point(482, 45);
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_StormSurge.Name = "linkContent_Global_Tropical_Cyclone_Detail_Image_StormSurge";
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_StormSurge.Size = new System.Drawing.Size(37, 18);
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_StormSurge.TabIndex = 10;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_StormSurge.TabStop = true;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_StormSurge.Tag = "";
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_StormSurge.Text = "Surge";
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_StormSurge.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_StormSurge.UseCompatibleTextRendering = true;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_StormSurge.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_Global_Tropical_Cyclone_Detail_Click);
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_StormSurge.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
            // 
            // linkContent_Global_Tropical_Cyclone_Detail_Image_Winds
            // 
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Winds.AutoSize = true;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Winds.DisabledLinkColor = System.Drawing.Color.DarkGray;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Winds.Font = new System.Drawing.Font("Verdana", 8F);
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Winds.ForeColor = System.Drawing.Color.DimGray;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Winds.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Winds.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Winds.Location = new System.Drawing.Point(391, 61);
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Winds.Name = "linkContent_Global_Tropical_Cyclone_Detail_Image_Winds";
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Winds.Size = new System.Drawing.Size(37, 18);
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Winds.TabIndex = 11;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Winds.TabStop = true;
            this.linkContent_Global_Tropical_Cyclone_Detail_Image_Winds.Tag = "";
        }
    }
}
