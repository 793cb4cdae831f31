/*
 * Configures fire, settings and tropical link panels, each panel routing link clicks to one shared
 * handler.
 */
namespace EarthAlerts
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        private void InitializeComponentPart4()
        {
            this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Hawaii.DisabledLinkColor = System.Drawing.Color.DarkGray;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Hawaii.Font = new System.Drawing.Font("Verdana", 9F);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Hawaii.ForeColor = System.Drawing.Color.DimGray;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Hawaii.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Hawaii.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Hawaii.LinkColor = System.Drawing.Color.Blue;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Hawaii.Location = new System.Drawing.Point(325, 110);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Hawaii.Name = "linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Hawaii";
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Hawaii.Size = new System.Drawing.Size(45, 20);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Hawaii.TabIndex = 8;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Hawaii.TabStop = true;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Hawaii.Tag = "";
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Hawaii.Text = "Hawaii";
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Hawaii.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Hawaii.UseCompatibleTextRendering = true;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Hawaii.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_UnitedStates_Fire_Detail_Click);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Hawaii.MouseHover += new System.EventHandler(this.linkContent_Detail_GoogleEarth_MouseHover);
// 
// linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Alaska
// 
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Alaska.AutoSize = true;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Alaska.DisabledLinkColor = System.Drawing.Color.DarkGray;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Alaska.Font = new System.Drawing.Font("Verdana", 9F);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Alaska.ForeColor = System.Drawing.Color.DimGray;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Alaska.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Alaska.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Alaska.LinkColor = System.Drawing.Color.Blue;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Alaska.Location = new System.Drawing.Point(247, 110);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Alaska.Name = "linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Alaska";
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Alaska.Size = new System.Drawing.Size(45, 20);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Alaska.TabIndex = 7;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Alaska.TabStop = true;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Alaska.Tag = "";
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Alaska.Text = "Alaska";
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Alaska.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Alaska.UseCompatibleTextRendering = true;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Alaska.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_UnitedStates_Fire_Detail_Click);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Alaska.MouseHover += new System.EventHandler(this.linkContent_Detail_GoogleEarth_MouseHover);
// 
// linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_CONUS
// 
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_CONUS.AutoSize = true;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_CONUS.DisabledLinkColor = System.Drawing.Color.DarkGray;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_CONUS.Font = new System.Drawing.Font("Verdana", 9F);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_CONUS.ForeColor = System.Drawing.Color.DimGray;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_CONUS.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_CONUS.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_CONUS.LinkColor = System.Drawing.Color.Blue;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_CONUS.Location = new System.Drawing.Point(115, 110);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_CONUS.Name = "linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_CONUS";
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_CONUS.Size = new System.Drawing.Size(106, 20);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_CONUS.TabIndex = 6;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_CONUS.TabStop = true;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_CONUS.Tag = "";
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_CONUS.Text = "Continental U.S.";
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_CONUS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_CONUS.UseCompatibleTextRendering = true;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_CONUS.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_UnitedStates_Fire_Detail_Click);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_CONUS.MouseHover += new System.EventHandler(this.linkContent_Detail_GoogleEarth_MouseHover);
// 
// lblContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth
// 
this.lblContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth.AutoSize = true;
this.lblContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth.Font = new System.Drawing.Font("Verdana", 9F);
this.lblContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth.ForeColor = System.Drawing.Color.Black;
this.lblContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth.Location = new System.Drawing.Point(6, 112);
this.lblContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth.Name = "lblContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth";
this.lblContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth.Size = new System.Drawing.Size(106, 14);
this.lblContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth.TabIndex = 222;
this.lblContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth.Text = "Google Earth™:";
this.lblContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
// 
// linkContent_UnitedStates_Fire_Detail_ActiveFireMap_MapLegend
// 
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_MapLegend.AutoSize = true;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_MapLegend.DisabledLinkColor = System.Drawing.Color.DarkGray;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_MapLegend.Enabled = false;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_MapLegend.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_MapLegend.ForeColor = System.Drawing.Color.DimGray;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_MapLegend.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_MapLegend.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_MapLegend.Location = new System.Drawing.Point(580, 47);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_MapLegend.Name = "linkContent_UnitedStates_Fire_Detail_ActiveFireMap_MapLegend";
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_MapLegend.Size = new System.Drawing.Size(108, 18);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_MapLegend.TabIndex = 5;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_MapLegend.TabStop = true;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_MapLegend.Tag = "";
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_MapLegend.Text = "Show Map Legend";
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_MapLegend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_MapLegend.UseCompatibleTextRendering = true;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_MapLegend.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_UnitedStates_Fire_Detail_Click);
// 
// linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandCover
// 
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandCover.AutoSize = true;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandCover.DisabledLinkColor = System.Drawing.Color.DarkGray;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandCover.Font = new System.Drawing.Font("Verdana", 9F);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandCover.ForeColor = System.Drawing.Color.DimGray;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandCover.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandCover.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandCover.Location = new System.Drawing.Point(225, 17);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandCover.Name = "linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandCover";
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandCover.Size = new System.Drawing.Size(75, 20);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandCover.TabIndex = 1;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandCover.TabStop = true;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandCover.Tag = "";
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandCover.Text = "Land Cover";
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandCover.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandCover.UseCompatibleTextRendering = true;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandCover.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_UnitedStates_Fire_Detail_Click);
// 
// linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandStatus
// 
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandStatus.AutoSize = true;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandStatus.DisabledLinkColor = System.Drawing.Color.DarkGray;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandStatus.Font = new System.Drawing.Font("Verdana", 9F);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandStatus.ForeColor = System.Drawing.Color.DimGray;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandStatus.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandStatus.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandStatus.Location = new System.Drawing.Point(472, 17);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandStatus.Name = "linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandStatus";
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandStatus.Size = new System.Drawing.Size(79, 20);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandStatus.TabIndex = 2;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandStatus.TabStop = true;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandStatus.Tag = "";
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandStatus.Text = "Land Status";
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandStatus.UseCompatibleTextRendering = true;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandStatus.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_UnitedStates_Fire_Detail_Click);
// 
// linkContent_UnitedStates_Fire_Detail_ActiveFireMap_FireWeatherWatchesWarnings
// 
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_FireWeatherWatchesWarnings.AutoSize = true;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_FireWeatherWatchesWarnings.DisabledLinkColor = System.Drawing.Color.DarkGray;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_FireWeatherWatchesWarnings.Font = new System.Drawing.Font("Verdana", 9F);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_FireWeatherWatchesWarnings.ForeColor = System.Drawing.Color.DimGray;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_FireWeatherWatchesWarnings.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_FireWeatherWatchesWarnings.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_FireWeatherWatchesWarnings.Location = new System.Drawing.Point(225, 45);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_FireWeatherWatchesWarnings.Name = "linkContent_UnitedStates_Fire_Detail_ActiveFireMap_FireWeatherWatchesWarnings";
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_FireWeatherWatchesWarnings.Size = new System.Drawing.Size(215, 20);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_FireWeatherWatchesWarnings.TabIndex = 4;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_FireWeatherWatchesWarnings.TabStop = true;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_FireWeatherWatchesWarnings.Tag = "";
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_FireWeatherWatchesWarnings.Text = "Fire Weather Watches && Warnings";
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_FireWeatherWatchesWarnings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_FireWeatherWatchesWarnings.UseCompatibleTextRendering = true;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_FireWeatherWatchesWarnings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_UnitedStates_Fire_Detail_Click);
// 
// linkContent_UnitedStates_Fire_Detail_ActiveFireMap_ForecastedFireDanger
// 
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_ForecastedFireDanger.AutoSize = true;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_ForecastedFireDanger.DisabledLinkColor = System.Drawing.Color.DarkGray;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_ForecastedFireDanger.Font = new System.Drawing.Font("Verdana", 9F);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_ForecastedFireDanger.ForeColor = System.Drawing.Color.DimGray;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_ForecastedFireDanger.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_ForecastedFireDanger.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_ForecastedFireDanger.Location = new System.Drawing.Point(6, 45);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_ForecastedFireDanger.Name = "linkContent_UnitedStates_Fire_Detail_ActiveFireMap_ForecastedFireDanger";
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_ForecastedFireDanger.Size = new System.Drawing.Size(149, 20);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_ForecastedFireDanger.TabIndex = 3;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_ForecastedFireDanger.TabStop = true;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_ForecastedFireDanger.Tag = "";
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_ForecastedFireDanger.Text = "Forecasted Fire Danger";
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_ForecastedFireDanger.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_ForecastedFireDanger.UseCompatibleTextRendering = true;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_ForecastedFireDanger.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_UnitedStates_Fire_Detail_Click);
// 
// linkContent_UnitedStates_Fire_Detail_ActiveFireMap_Topography
// 
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_Topography.AutoSize = true;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_Topography.DisabledLinkColor = System.Drawing.Color.DarkGray;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_Topography.Font = new System.Drawing.Font("Verdana", 9F);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_Topography.ForeColor = System.Drawing.Color.DimGray;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_Topography.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_Topography.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_Topography.Location = new System.Drawing.Point(6, 17);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_Topography.Name = "linkContent_UnitedStates_Fire_Detail_ActiveFireMap_Topography";
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_Topography.Size = new System.Drawing.Size(76, 20);
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_Topography.TabIndex = 0;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_Topography.TabStop = true;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_Topography.Tag = "";
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_Topography.Text = "Topography";
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_Topography.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_Topography.UseCompatibleTextRendering = true;
this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_Topography.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_UnitedStates_Fire_Detail_Click);
// 
// gbContent_UnitedStates_Fire_Details
// 
this.gbContent_UnitedStates_Fire_Details.BackColor = System.Drawing.Color.Transparent;
this.gbContent_UnitedStates_Fire_Details.Controls.Add(this.linkContent_UnitedStates_Fire_Detail_News);
this.gbContent_UnitedStates_Fire_Details.Controls.Add(this.linkContent_UnitedStates_Fire_Detail_Map);
this.gbContent_UnitedStates_Fire_Details.Controls.Add(this.linkContent_UnitedStates_Fire_Detail_Report);
this.gbContent_UnitedStates_Fire_Details.Font = new System.Drawing.Font("Verdana", 8.25F);
this.gbContent_UnitedStates_Fire_Details.Location = new System.Drawing.Point(900, 900);
this.gbContent_UnitedStates_Fire_Details.Name = "gbContent_UnitedStates_Fire_Details";
this.gbContent_UnitedStates_Fire_Details.Size = new System.Drawing.Size(695, 40);
this.gbContent_UnitedStates_Fire_Details.TabIndex = 206;
this.gbContent_UnitedStates_Fire_Details.TabStop = false;
this.gbContent_UnitedStates_Fire_Details.Visible = false;
this.gbContent_UnitedStates_Fire_Details.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
// 
// linkContent_UnitedStates_Fire_Detail_News
// 
this.linkContent_UnitedStates_Fire_Detail_News.AutoSize = true;
this.linkContent_UnitedStates_Fire_Detail_News.BackColor = System.Drawing.Color.Transparent;
this.linkContent_UnitedStates_Fire_Detail_News.DisabledLinkColor = System.Drawing.Color.DarkGray;
this.linkContent_UnitedStates_Fire_Detail_News.Font = new System.Drawing.Font("Verdana", 9F);
this.linkContent_UnitedStates_Fire_Detail_News.ForeColor = System.Drawing.Color.DimGray;
this.linkContent_UnitedStates_Fire_Detail_News.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
this.linkContent_UnitedStates_Fire_Detail_News.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
this.linkContent_UnitedStates_Fire_Detail_News.Location = new System.Drawing.Point(645, 20);
this.linkContent_UnitedStates_Fire_Detail_News.Name = "linkContent_UnitedStates_Fire_Detail_News";
this.linkContent_UnitedStates_Fire_Detail_News.Size = new System.Drawing.Size(42, 20);
this.linkContent_UnitedStates_Fire_Detail_News.TabIndex = 219;
this.linkContent_UnitedStates_Fire_Detail_News.TabStop = true;
this.linkContent_UnitedStates_Fire_Detail_News.Tag = "";
this.linkContent_UnitedStates_Fire_Detail_News.Text = "NEWS";
this.linkContent_UnitedStates_Fire_Detail_News.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
this.linkContent_UnitedStates_Fire_Detail_News.UseCompatibleTextRendering = true;
this.linkContent_UnitedStates_Fire_Detail_News.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_UnitedStates_Fire_Detail_Click);
// 
// linkContent_UnitedStates_Fire_Detail_Map
// 
this.linkContent_UnitedStates_Fire_Detail_Map.AutoSize = true;
this.linkContent_UnitedStates_Fire_Detail_Map.DisabledLinkColor = System.Drawing.Color.DarkGray;
this.linkContent_UnitedStates_Fire_Detail_Map.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
this.linkContent_UnitedStates_Fire_Detail_Map.ForeColor = System.Drawing.Color.DimGray;
this.linkContent_UnitedStates_Fire_Detail_Map.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
this.linkContent_UnitedStates_Fire_Detail_Map.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
this.linkContent_UnitedStates_Fire_Detail_Map.Location = new System.Drawing.Point(195, 20);
this.linkContent_UnitedStates_Fire_Detail_Map.Name = "linkContent_UnitedStates_Fire_Detail_Map";
this.linkContent_UnitedStates_Fire_Detail_Map.Size = new System.Drawing.Size(32, 21);
this.linkContent_UnitedStates_Fire_Detail_Map.TabIndex = 1;
this.linkContent_UnitedStates_Fire_Detail_Map.TabStop = true;
this.linkContent_UnitedStates_Fire_Detail_Map.Tag = "";
this.linkContent_UnitedStates_Fire_Detail_Map.Text = "Map";
this.linkContent_UnitedStates_Fire_Detail_Map.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.linkContent_UnitedStates_Fire_Detail_Map.UseCompatibleTextRendering = true;
this.linkContent_UnitedStates_Fire_Detail_Map.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_UnitedStates_Fire_Detail_Click);
// 
// linkContent_UnitedStates_Fire_Detail_Report
// 
this.linkContent_UnitedStates_Fire_Detail_Report.AutoSize = true;
this.linkContent_UnitedStates_Fire_Detail_Report.DisabledLinkColor = System.Drawing.Color.DarkGray;
this.linkContent_UnitedStates_Fire_Detail_Report.Font = new System.Drawing.Font("Verdana", 9F);
this.linkContent_UnitedStates_Fire_Detail_Report.ForeColor = System.Drawing.Color.DimGray;
this.linkContent_UnitedStates_Fire_Detail_Report.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
this.linkContent_UnitedStates_Fire_Detail_Report.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
this.linkContent_UnitedStates_Fire_Detail_Report.Location = new System.Drawing.Point(6, 20);
this.linkContent_UnitedStates_Fire_Detail_Report.Name = "linkContent_UnitedStates_Fire_Detail_Report";
this.linkContent_UnitedStates_Fire_Detail_Report.Size = new System.Drawing.Size(45, 20);
this.linkContent_UnitedStates_Fire_Detail_Report.TabIndex = 0;
this.linkContent_UnitedStates_Fire_Detail_Report.TabStop = true;
this.linkContent_UnitedStates_Fire_Detail_Report.Tag = "";
this.linkContent_UnitedStates_Fire_Detail_Report.Text = "Report";
this.linkContent_UnitedStates_Fire_Detail_Report.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.linkContent_UnitedStates_Fire_Detail_Report.UseCompatibleTextRendering = true;
this.linkContent_UnitedStates_Fire_Detail_Report.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_UnitedStates_Fire_Detail_Click);
// 
// rtbContent2
// 
this.rtbContent2.BackColor = System.Drawing.Color.White;
this.rtbContent2.Font = new System.Drawing.Font("Verdana", 11F);
this.rtbContent2.Location = new System.Drawing.Point(900, 900);
this.rtbContent2.Name = "rtbContent2";
this.rtbContent2.ReadOnly = true;
this.rtbContent2.Size = new System.Drawing.Size(100, 100);
this.rtbContent2.TabIndex = 205;
this.rtbContent2.Text = "";
this.rtbContent2.Visible = false;
this.rtbContent2.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtbContent_LinkClick);
this.rtbContent2.MouseEnter += new System.EventHandler(this.rtbContent_MouseEnter);
// 
// gbSettings
// 
this.gbSettings.BackColor = System.Drawing.Color.Transparent;
this.gbSettings.Controls.Add(this.linkSettings_Application);
this.gbSettings.Controls.Add(this.linkSettings_Retrieve);
this.gbSettings.Controls.Add(this.linkSettings_Locations_Global);
this.gbSettings.Controls.Add(this.linkSettings_Locations_UnitedStates);
this.gbSettings.Controls.Add(this.linkSettings_Notify_EmailMobile);
this.gbSettings.Controls.Add(this.linkSettings_Notify_VisualSound);
this.gbSettings.Controls.Add(this.linkSettings_RestoreDefaultSettings);
this.gbSettings.Controls.Add(this.linkSettings_RestoreBackupSettingsAndData);
this.gbSettings.Font = new System.Drawing.Font("Verdana", 9F);
this.gbSettings.Location = new System.Drawing.Point(900, 900);
this.gbSettings.Name = "gbSettings";
this.gbSettings.Size = new System.Drawing.Size(695, 67);
this.gbSettings.TabIndex = 202;
this.gbSettings.TabStop = false;
this.gbSettings.Visible = false;
// 
// linkSettings_Application
// 
this.linkSettings_Application.AutoSize = true;
this.linkSettings_Application.DisabledLinkColor = System.Drawing.Color.DarkGray;
this.linkSettings_Application.Font = new System.Drawing.Font("Verdana", 9F);
this.linkSettings_Application.ForeColor = System.Drawing.Color.DimGray;
this.linkSettings_Application.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
this.linkSettings_Application.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
this.linkSettings_Application.Location = new System.Drawing.Point(6, 19);
this.linkSettings_Application.Name = "linkSettings_Application";
this.linkSettings_Application.Size = new System.Drawing.Size(73, 20);
this.linkSettings_Application.TabIndex = 0;
this.linkSettings_Application.TabStop = true;
this.linkSettings_Application.Tag = "";
this.linkSettings_Application.Text = "Application";
this.linkSettings_Application.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.linkSettings_Application.UseCompatibleTextRendering = true;
this.linkSettings_Application.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSettings_Detail_Click);
// 
// linkSettings_Retrieve
// 
this.linkSettings_Retrieve.AutoSize = true;
this.linkSettings_Retrieve.DisabledLinkColor = System.Drawing.Color.DarkGray;
this.linkSettings_Retrieve.Font = new System.Drawing.Font("Verdana", 9F);
this.linkSettings_Retrieve.ForeColor = System.Drawing.Color.DimGray;
this.linkSettings_Retrieve.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
this.linkSettings_Retrieve.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
this.linkSettings_Retrieve.Location = new System.Drawing.Point(6, 45);
this.linkSettings_Retrieve.Name = "linkSettings_Retrieve";
this.linkSettings_Retrieve.Size = new System.Drawing.Size(56, 20);
this.linkSettings_Retrieve.TabIndex = 1;
this.linkSettings_Retrieve.TabStop = true;
this.linkSettings_Retrieve.Tag = "";
this.linkSettings_Retrieve.Text = "Retrieve";
this.linkSettings_Retrieve.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.linkSettings_Retrieve.UseCompatibleTextRendering = true;
this.linkSettings_Retrieve.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSettings_Detail_Click);
// 
// linkSettings_Locations_Global
// 
this.linkSettings_Locations_Global.AutoSize = true;
this.linkSettings_Locations_Global.DisabledLinkColor = System.Drawing.Color.DarkGray;
this.linkSettings_Locations_Global.Font = new System.Drawing.Font("Verdana", 9F);
this.linkSettings_Locations_Global.ForeColor = System.Drawing.Color.DimGray;
this.linkSettings_Locations_Global.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
this.linkSettings_Locations_Global.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
this.linkSettings_Locations_Global.Location = new System.Drawing.Point(115, 19);
this.linkSettings_Locations_Global.Name = "linkSettings_Locations_Global";
this.linkSettings_Locations_Global.Size = new System.Drawing.Size(116, 20);
this.linkSettings_Locations_Global.TabIndex = 2;
this.linkSettings_Locations_Global.TabStop = true;
this.linkSettings_Locations_Global.Tag = "";
this.linkSettings_Locations_Global.Text = "Locations - Global";
this.linkSettings_Locations_Global.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.linkSettings_Locations_Global.UseCompatibleTextRendering = true;
this.linkSettings_Locations_Global.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSettings_Detail_Click);
// 
// linkSettings_Locations_UnitedStates
// 
this.linkSettings_Locations_UnitedStates.AutoSize = true;
this.linkSettings_Locations_UnitedStates.DisabledLinkColor = System.Drawing.Color.DarkGray;
this.linkSettings_Locations_UnitedStates.Font = new System.Drawing.Font("Verdana", 9F);
this.linkSettings_Locations_UnitedStates.ForeColor = System.Drawing.Color.DimGray;
this.linkSettings_Locations_UnitedStates.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
this.linkSettings_Locations_UnitedStates.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
this.linkSettings_Locations_UnitedStates.Location = new System.Drawing.Point(115, 45);
this.linkSettings_Locations_UnitedStates.Name = "linkSettings_Locations_UnitedStates";
this.linkSettings_Locations_UnitedStates.Size = new System.Drawing.Size(161, 20);
this.linkSettings_Locations_UnitedStates.TabIndex = 3;
this.linkSettings_Locations_UnitedStates.TabStop = true;
this.linkSettings_Locations_UnitedStates.Tag = "";
this.linkSettings_Locations_UnitedStates.Text = "Locations - United States";
this.linkSettings_Locations_UnitedStates.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.linkSettings_Locations_UnitedStates.UseCompatibleTextRendering = true;
this.linkSettings_Locations_UnitedStates.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSettings_Detail_Click);
// 
// linkSettings_Notify_EmailMobile
// 
this.linkSettings_Notify_EmailMobile.AutoSize = true;
this.linkSettings_Notify_EmailMobile.DisabledLinkColor = System.Drawing.Color.DarkGray;
this.linkSettings_Notify_EmailMobile.Font = new System.Drawing.Font("Verdana", 9F);
this.linkSettings_Notify_EmailMobile.ForeColor = System.Drawing.Color.DimGray;
this.linkSettings_Notify_EmailMobile.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
this.linkSettings_Notify_EmailMobile.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
this.linkSettings_Notify_EmailMobile.Location = new System.Drawing.Point(310, 45);
this.linkSettings_Notify_EmailMobile.Name = "linkSettings_Notify_EmailMobile";
this.linkSettings_Notify_EmailMobile.Size = new System.Drawing.Size(193, 20);
this.linkSettings_Notify_EmailMobile.TabIndex = 5;
this.linkSettings_Notify_EmailMobile.TabStop = true;
this.linkSettings_Notify_EmailMobile.Tag = "";
this.linkSettings_Notify_EmailMobile.Text = "Notify - Email && Mobile Device";
this.linkSettings_Notify_EmailMobile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.linkSettings_Notify_EmailMobile.UseCompatibleTextRendering = true;
this.linkSettings_Notify_EmailMobile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSettings_Detail_Click);
// 
// linkSettings_Notify_VisualSound
// 
this.linkSettings_Notify_VisualSound.AutoSize = true;
this.linkSettings_Notify_VisualSound.DisabledLinkColor = System.Drawing.Color.DarkGray;
this.linkSettings_Notify_VisualSound.Font = new System.Drawing.Font("Verdana", 9F);
this.linkSettings_Notify_VisualSound.ForeColor = System.Drawing.Color.DimGray;
this.linkSettings_Notify_VisualSound.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
this.linkSettings_Notify_VisualSound.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
this.linkSettings_Notify_VisualSound.Location = new System.Drawing.Point(310, 19);
this.linkSettings_Notify_VisualSound.Name = "linkSettings_Notify_VisualSound";
this.linkSettings_Notify_VisualSound.Size = new System.Drawing.Size(149, 20);
this.linkSettings_Notify_VisualSound.TabIndex = 4;
this.linkSettings_Notify_VisualSound.TabStop = true;
this.linkSettings_Notify_VisualSound.Tag = "";
this.linkSettings_Notify_VisualSound.Text = "Notify - Visual && Sound";
this.linkSettings_Notify_VisualSound.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.linkSettings_Notify_VisualSound.UseCompatibleTextRendering = true;
this.linkSettings_Notify_VisualSound.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSettings_Detail_Click);
// 
// linkSettings_RestoreDefaultSettings
// 
this.linkSettings_RestoreDefaultSettings.AutoSize = true;
this.linkSettings_RestoreDefaultSettings.DisabledLinkColor = System.Drawing.Color.DarkGray;
this.linkSettings_RestoreDefaultSettings.Font = new System.Drawing.Font("Verdana", 8F);
this.linkSettings_RestoreDefaultSettings.ForeColor = System.Drawing.Color.DarkOrange;
this.linkSettings_RestoreDefaultSettings.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
this.linkSettings_RestoreDefaultSettings.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
this.linkSettings_RestoreDefaultSettings.LinkColor = System.Drawing.Color.DarkOrange;
this.linkSettings_RestoreDefaultSettings.Location = new System.Drawing.Point(547, 12);
this.linkSettings_RestoreDefaultSettings.Name = "linkSettings_RestoreDefaultSettings";
this.linkSettings_RestoreDefaultSettings.Size = new System.Drawing.Size(135, 18);
this.linkSettings_RestoreDefaultSettings.TabIndex = 6;
this.linkSettings_RestoreDefaultSettings.TabStop = true;
this.linkSettings_RestoreDefaultSettings.Tag = "";
this.linkSettings_RestoreDefaultSettings.Text = "Restore default settings";
this.linkSettings_RestoreDefaultSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.linkSettings_RestoreDefaultSettings.UseCompatibleTextRendering = true;
this.linkSettings_RestoreDefaultSettings.VisitedLinkColor = System.Drawing.Color.DarkOrange;
this.linkSettings_RestoreDefaultSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSettings_Detail_Click);
// 
// linkSettings_RestoreBackupSettingsAndData
// 
this.linkSettings_RestoreBackupSettingsAndData.DisabledLinkColor = System.Drawing.Color.DarkGray;
this.linkSettings_RestoreBackupSettingsAndData.Font = new System.Drawing.Font("Verdana", 8F);
this.linkSettings_RestoreBackupSettingsAndData.ForeColor = System.Drawing.Color.DarkOrange;
this.linkSettings_RestoreBackupSettingsAndData.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
this.linkSettings_RestoreBackupSettingsAndData.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
this.linkSettings_RestoreBackupSettingsAndData.LinkColor = System.Drawing.Color.DarkOrange;
this.linkSettings_RestoreBackupSettingsAndData.Location = new System.Drawing.Point(547, 37);
this.linkSettings_RestoreBackupSettingsAndData.Name = "linkSettings_RestoreBackupSettingsAndData";
this.linkSettings_RestoreBackupSettingsAndData.Size = new System.Drawing.Size(156, 27);
this.linkSettings_RestoreBackupSettingsAndData.TabIndex = 6;
this.linkSettings_RestoreBackupSettingsAndData.TabStop = true;
this.linkSettings_RestoreBackupSettingsAndData.Tag = "";
this.linkSettings_RestoreBackupSettingsAndData.Text = "Restore user settings && data from backup files";
this.linkSettings_RestoreBackupSettingsAndData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.linkSettings_RestoreBackupSettingsAndData.UseCompatibleTextRendering = true;
this.linkSettings_RestoreBackupSettingsAndData.VisitedLinkColor = System.Drawing.Color.DarkOrange;
this.linkSettings_RestoreBackupSettingsAndData.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSettings_Detail_Click);
// 
// gbContent_Global_Tropical_Outlook_Details
// 
this.gbContent_Global_Tropical_Outlook_Details.BackColor = System.Drawing.Color.Transparent;
this.gbContent_Global_Tropical_Outlook_Details.Controls.Add(this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image2_Map);
this.gbContent_Global_Tropical_Outlook_Details.Controls.Add(this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image4_Satellite);
this.gbContent_Global_Tropical_Outlook_Details.Controls.Add(this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Imagery);
this.gbContent_Global_Tropical_Outlook_Details.Controls.Add(this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Reports);
this.gbContent_Global_Tropical_Outlook_Details.Controls.Add(this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report2_Discussion);
this.gbContent_Global_Tropical_Outlook_Details.Controls.Add(this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Invest);
this.gbContent_Global_Tropical_Outlook_Details.Controls.Add(this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Models);
this.gbContent_Global_Tropical_Outlook_Details.Controls.Add(this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Satellite);
this.gbContent_Global_Tropical_Outlook_Details.Controls.Add(this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Models);
this.gbContent_Global_Tropical_Outlook_Details.Controls.Add(this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Satellite);
this.gbContent_Global_Tropical_Outlook_Details.Controls.Add(this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Name);
this.gbContent_Global_Tropical_Outlook_Details.Controls.Add(this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Name);
this.gbContent_Global_Tropical_Outlook_Details.Controls.Add(this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Models);
this.gbContent_Global_Tropical_Outlook_Details.Controls.Add(this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Satellite);
this.gbContent_Global_Tropical_Outlook_Details.Controls.Add(this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Models);
this.gbContent_Global_Tropical_Outlook_Details.Controls.Add(this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Satellite);
this.gbContent_Global_Tropical_Outlook_Details.Controls.Add(this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Name);
this.gbContent_Global_Tropical_Outlook_Details.Controls.Add(this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Name);
this.gbContent_Global_Tropical_Outlook_Details.Controls.Add(this.linkContent_Global_Tropical_WeatherOutlook_Detail_News);
this.gbContent_Global_Tropical_Outlook_Details.Controls.Add(this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image1_Map);
this.gbContent_Global_Tropical_Outlook_Details.Controls.Add(this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image3_Satellite);
this.gbContent_Global_Tropical_Outlook_Details.Controls.Add(this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report1_Outlook);
this.gbContent_Global_Tropical_Outlook_Details.Font = new System.Drawing.Font("Verdana", 8.25F);
this.gbContent_Global_Tropical_Outlook_Details.Location = new System.Drawing.Point(900, 900);
this.gbContent_Global_Tropical_Outlook_Details.Name = "gbContent_Global_Tropical_Outlook_Details";
this.gbContent_Global_Tropical_Outlook_Details.Size = new System.Drawing.Size(695, 60);
this.gbContent_Global_Tropical_Outlook_Details.TabIndex = 200;
this.gbContent_Global_Tropical_Outlook_Details.TabStop = false;
this.gbContent_Global_Tropical_Outlook_Details.Visible = false;
this.gbContent_Global_Tropical_Outlook_Details.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
// 
// linkContent_Global_Tropical_WeatherOutlook_Detail_Image2_Map
// 
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image2_Map.AutoSize = true;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image2_Map.DisabledLinkColor = System.Drawing.Color.DarkGray;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image2_Map.Font = new System.Drawing.Font("Verdana", 9F);
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image2_Map.ForeColor = System.Drawing.Color.DimGray;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image2_Map.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image2_Map.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image2_Map.Location = new System.Drawing.Point(141, 41);
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image2_Map.Name = "linkContent_Global_Tropical_WeatherOutlook_Detail_Image2_Map";
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image2_Map.Size = new System.Drawing.Size(42, 20);
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image2_Map.TabIndex = 3;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image2_Map.TabStop = true;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image2_Map.Tag = "";
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image2_Map.Text = "Map 2";
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image2_Map.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image2_Map.UseCompatibleTextRendering = true;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image2_Map.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_Global_Tropical_WeatherOutlook_Detail_Click);
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image2_Map.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
// 
// linkContent_Global_Tropical_WeatherOutlook_Detail_Image4_Satellite
// 
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image4_Satellite.AutoSize = true;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image4_Satellite.DisabledLinkColor = System.Drawing.Color.DarkGray;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image4_Satellite.Font = new System.Drawing.Font("Verdana", 9F);
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image4_Satellite.ForeColor = System.Drawing.Color.DimGray;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image4_Satellite.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image4_Satellite.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image4_Satellite.Location = new System.Drawing.Point(191, 41);
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image4_Satellite.Name = "linkContent_Global_Tropical_WeatherOutlook_Detail_Image4_Satellite";
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image4_Satellite.Size = new System.Drawing.Size(67, 20);
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image4_Satellite.TabIndex = 5;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image4_Satellite.TabStop = true;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image4_Satellite.Tag = "";
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image4_Satellite.Text = "Satellite 2";
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image4_Satellite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image4_Satellite.UseCompatibleTextRendering = true;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image4_Satellite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_Global_Tropical_WeatherOutlook_Detail_Click);
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Image4_Satellite.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
// 
// lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Imagery
// 
this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Imagery.AutoSize = true;
this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Imagery.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Imagery.ForeColor = System.Drawing.Color.DimGray;
this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Imagery.Location = new System.Drawing.Point(140, 13);
this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Imagery.Name = "lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Imagery";
this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Imagery.Size = new System.Drawing.Size(119, 13);
this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Imagery.TabIndex = 234;
this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Imagery.Text = "Maps  /  Satellite    ";
this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Imagery.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Imagery.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
// 
// lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Reports
// 
this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Reports.AutoSize = true;
this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Reports.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Reports.ForeColor = System.Drawing.Color.DimGray;
this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Reports.Location = new System.Drawing.Point(6, 13);
this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Reports.Name = "lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Reports";
this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Reports.Size = new System.Drawing.Size(127, 13);
this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Reports.TabIndex = 233;
this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Reports.Text = "Reports                   ";
this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Reports.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Reports.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
// 
// linkContent_Global_Tropical_WeatherOutlook_Detail_Report2_Discussion
// 
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report2_Discussion.AutoSize = true;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report2_Discussion.DisabledLinkColor = System.Drawing.Color.DarkGray;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report2_Discussion.Font = new System.Drawing.Font("Verdana", 9F);
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report2_Discussion.ForeColor = System.Drawing.Color.DimGray;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report2_Discussion.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report2_Discussion.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report2_Discussion.Location = new System.Drawing.Point(7, 41);
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report2_Discussion.Name = "linkContent_Global_Tropical_WeatherOutlook_Detail_Report2_Discussion";
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report2_Discussion.Size = new System.Drawing.Size(122, 20);
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report2_Discussion.TabIndex = 1;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report2_Discussion.TabStop = true;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report2_Discussion.Tag = "";
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report2_Discussion.Text = "Tropical Discussion";
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report2_Discussion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report2_Discussion.UseCompatibleTextRendering = true;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report2_Discussion.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_Global_Tropical_WeatherOutlook_Detail_Click);
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Report2_Discussion.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
// 
// lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Invest
// 
this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Invest.AutoSize = true;
this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Invest.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Invest.ForeColor = System.Drawing.Color.DimGray;
this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Invest.Location = new System.Drawing.Point(265, 13);
this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Invest.Name = "lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Invest";
this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Invest.Size = new System.Drawing.Size(355, 13);
this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Invest.TabIndex = 230;
this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Invest.Text = "Disturbances with the potential for tropical cyclone formation";
this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Invest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Invest.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
// 
// linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Models
// 
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Models.AutoSize = true;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Models.DisabledLinkColor = System.Drawing.Color.DarkGray;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Models.Font = new System.Drawing.Font("Verdana", 9F);
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Models.ForeColor = System.Drawing.Color.DimGray;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Models.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Models.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Models.Location = new System.Drawing.Point(566, 41);
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Models.Name = "linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Models";
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Models.Size = new System.Drawing.Size(47, 20);
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Models.TabIndex = 12;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Models.TabStop = true;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Models.Tag = "";
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Models.Text = "Models";
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Models.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Models.UseCompatibleTextRendering = true;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Models.Visible = false;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Models.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_Global_Tropical_WeatherOutlook_Detail_Click);
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Models.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
// 
// linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Satellite
// 
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Satellite.AutoSize = true;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Satellite.DisabledLinkColor = System.Drawing.Color.DarkGray;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Satellite.Font = new System.Drawing.Font("Verdana", 9F);
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Satellite.ForeColor = System.Drawing.Color.DimGray;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Satellite.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Satellite.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Satellite.Location = new System.Drawing.Point(616, 41);
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Satellite.Name = "linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Satellite";
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Satellite.Size = new System.Drawing.Size(55, 20);
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Satellite.TabIndex = 13;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Satellite.TabStop = true;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Satellite.Tag = "";
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Satellite.Text = "Satellite";
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Satellite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Satellite.UseCompatibleTextRendering = true;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Satellite.Visible = false;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Satellite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_Global_Tropical_WeatherOutlook_Detail_Click);
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Satellite.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
// 
// linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Models
// 
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Models.AutoSize = true;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Models.DisabledLinkColor = System.Drawing.Color.DarkGray;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Models.Font = new System.Drawing.Font("Verdana", 9F);
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Models.ForeColor = System.Drawing.Color.DimGray;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Models.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Models.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Models.Location = new System.Drawing.Point(566, 25);
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Models.Name = "linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Models";
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Models.Size = new System.Drawing.Size(47, 20);
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Models.TabIndex = 10;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Models.TabStop = true;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Models.Tag = "";
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Models.Text = "Models";
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Models.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Models.UseCompatibleTextRendering = true;
this.linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Models.Visible = false;
}
    }
}
