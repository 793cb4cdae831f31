/*
 * Lays out and styles the forecast, current-conditions, image-loading and alert-hover controls,
 * which all start hidden.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EarthAlerts
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        private void InitializeComponentPart17()
        {
            this.lblContent_Weather_LocalForecast_Day1.Name = "lblContent_Weather_LocalForecast_Day1";
            this.lblContent_Weather_LocalForecast_Day1.Size = new System.Drawing.Size(87, 29);
            this.lblContent_Weather_LocalForecast_Day1.TabIndex = 54;
            this.lblContent_Weather_LocalForecast_Day1.Text = "Mon";
            this.lblContent_Weather_LocalForecast_Day1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbContent_Weather_LocalForecast_Icon7
            // 
            this.pbContent_Weather_LocalForecast_Icon7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbContent_Weather_LocalForecast_Icon7.Location = new System.Drawing.Point(617, 51);
            this.pbContent_Weather_LocalForecast_Icon7.Name = "pbContent_Weather_LocalForecast_Icon7";
            this.pbContent_Weather_LocalForecast_Icon7.Size = new System.Drawing.Size(55, 55);
            this.pbContent_Weather_LocalForecast_Icon7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbContent_Weather_LocalForecast_Icon7.TabIndex = 53;
            this.pbContent_Weather_LocalForecast_Icon7.TabStop = false;
            // 
            // pbContent_Weather_LocalForecast_Icon6
            // 
            this.pbContent_Weather_LocalForecast_Icon6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbContent_Weather_LocalForecast_Icon6.Location = new System.Drawing.Point(522, 51);
            this.pbContent_Weather_LocalForecast_Icon6.Name = "pbContent_Weather_LocalForecast_Icon6";
            this.pbContent_Weather_LocalForecast_Icon6.Size = new System.Drawing.Size(55, 55);
            this.pbContent_Weather_LocalForecast_Icon6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbContent_Weather_LocalForecast_Icon6.TabIndex = 52;
            this.pbContent_Weather_LocalForecast_Icon6.TabStop = false;
            // 
            // pbContent_Weather_LocalForecast_Icon5
            // 
            this.pbContent_Weather_LocalForecast_Icon5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbContent_Weather_LocalForecast_Icon5.Location = new System.Drawing.Point(425, 51);
            this.pbContent_Weather_LocalForecast_Icon5.Name = "pbContent_Weather_LocalForecast_Icon5";
            this.pbContent_Weather_LocalForecast_Icon5.Size = new System.Drawing.Size(55, 55);
            this.pbContent_Weather_LocalForecast_Icon5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbContent_Weather_LocalForecast_Icon5.TabIndex = 51;
            this.pbContent_Weather_LocalForecast_Icon5.TabStop = false;
            // 
            // pbContent_Weather_LocalForecast_Icon4
            // 
            this.pbContent_Weather_LocalForecast_Icon4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbContent_Weather_LocalForecast_Icon4.Location = new System.Drawing.Point(323, 51);
            this.pbContent_Weather_LocalForecast_Icon4.Name = "pbContent_Weather_LocalForecast_Icon4";
            this.pbContent_Weather_LocalForecast_Icon4.Size = new System.Drawing.Size(55, 55);
            this.pbContent_Weather_LocalForecast_Icon4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbContent_Weather_LocalForecast_Icon4.TabIndex = 50;
            this.pbContent_Weather_LocalForecast_Icon4.TabStop = false;
            // 
            // pbContent_Weather_LocalForecast_Icon3
            // 
            this.pbContent_Weather_LocalForecast_Icon3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbContent_Weather_LocalForecast_Icon3.Location = new System.Drawing.Point(221, 51);
            this.pbContent_Weather_LocalForecast_Icon3.Name = "pbContent_Weather_LocalForecast_Icon3";
            this.pbContent_Weather_LocalForecast_Icon3.Size = new System.Drawing.Size(55, 55);
            this.pbContent_Weather_LocalForecast_Icon3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbContent_Weather_LocalForecast_Icon3.TabIndex = 49;
            this.pbContent_Weather_LocalForecast_Icon3.TabStop = false;
            // 
            // pbContent_Weather_LocalForecast_Icon2
            // 
            this.pbContent_Weather_LocalForecast_Icon2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbContent_Weather_LocalForecast_Icon2.Location = new System.Drawing.Point(120, 51);
            this.pbContent_Weather_LocalForecast_Icon2.Name = "pbContent_Weather_LocalForecast_Icon2";
            this.pbContent_Weather_LocalForecast_Icon2.Size = new System.Drawing.Size(55, 55);
            this.pbContent_Weather_LocalForecast_Icon2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbContent_Weather_LocalForecast_Icon2.TabIndex = 48;
            this.pbContent_Weather_LocalForecast_Icon2.TabStop = false;
            // 
            // pbContent_Weather_LocalForecast_Icon1
            // 
            this.pbContent_Weather_LocalForecast_Icon1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbContent_Weather_LocalForecast_Icon1.Location = new System.Drawing.Point(20, 51);
            this.pbContent_Weather_LocalForecast_Icon1.Name = "pbContent_Weather_LocalForecast_Icon1";
            this.pbContent_Weather_LocalForecast_Icon1.Size = new System.Drawing.Size(55, 55);
            this.pbContent_Weather_LocalForecast_Icon1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbContent_Weather_LocalForecast_Icon1.TabIndex = 47;
            this.pbContent_Weather_LocalForecast_Icon1.TabStop = false;
            // 
            // lblContent_Weather_LocalForecast_HighLowTemp7
            // 
            this.lblContent_Weather_LocalForecast_HighLowTemp7.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_LocalForecast_HighLowTemp7.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_LocalForecast_HighLowTemp7.ForeColor = System.Drawing.Color.Red;
            this.lblContent_Weather_LocalForecast_HighLowTemp7.Location = new System.Drawing.Point(607, 145);
            this.lblContent_Weather_LocalForecast_HighLowTemp7.Name = "lblContent_Weather_LocalForecast_HighLowTemp7";
            this.lblContent_Weather_LocalForecast_HighLowTemp7.Size = new System.Drawing.Size(80, 27);
            this.lblContent_Weather_LocalForecast_HighLowTemp7.TabIndex = 73;
            this.lblContent_Weather_LocalForecast_HighLowTemp7.Text = "High: 110";
            this.lblContent_Weather_LocalForecast_HighLowTemp7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblContent_Weather_LocalForecast_HighLowTemp6
            // 
            this.lblContent_Weather_LocalForecast_HighLowTemp6.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_LocalForecast_HighLowTemp6.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_LocalForecast_HighLowTemp6.ForeColor = System.Drawing.Color.Blue;
            this.lblContent_Weather_LocalForecast_HighLowTemp6.Location = new System.Drawing.Point(512, 145);
            this.lblContent_Weather_LocalForecast_HighLowTemp6.Name = "lblContent_Weather_LocalForecast_HighLowTemp6";
            this.lblContent_Weather_LocalForecast_HighLowTemp6.Size = new System.Drawing.Size(80, 27);
            this.lblContent_Weather_LocalForecast_HighLowTemp6.TabIndex = 72;
            this.lblContent_Weather_LocalForecast_HighLowTemp6.Text = "Low: 65";
            this.lblContent_Weather_LocalForecast_HighLowTemp6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblContent_Weather_LocalForecast_HighLowTemp5
            // 
            this.lblContent_Weather_LocalForecast_HighLowTemp5.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_LocalForecast_HighLowTemp5.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_LocalForecast_HighLowTemp5.ForeColor = System.Drawing.Color.Red;
            this.lblContent_Weather_LocalForecast_HighLowTemp5.Location = new System.Drawing.Point(416, 145);
            this.lblContent_Weather_LocalForecast_HighLowTemp5.Name = "lblContent_Weather_LocalForecast_HighLowTemp5";
            this.lblContent_Weather_LocalForecast_HighLowTemp5.Size = new System.Drawing.Size(80, 27);
            this.lblContent_Weather_LocalForecast_HighLowTemp5.TabIndex = 71;
            this.lblContent_Weather_LocalForecast_HighLowTemp5.Text = "High: 110";
            this.lblContent_Weather_LocalForecast_HighLowTemp5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblContent_Weather_LocalForecast_HighLowTemp4
            // 
            this.lblContent_Weather_LocalForecast_HighLowTemp4.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_LocalForecast_HighLowTemp4.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_LocalForecast_HighLowTemp4.ForeColor = System.Drawing.Color.Blue;
            this.lblContent_Weather_LocalForecast_HighLowTemp4.Location = new System.Drawing.Point(313, 145);
            this.lblContent_Weather_LocalForecast_HighLowTemp4.Name = "lblContent_Weather_LocalForecast_HighLowTemp4";
            this.lblContent_Weather_LocalForecast_HighLowTemp4.Size = new System.Drawing.Size(80, 27);
            this.lblContent_Weather_LocalForecast_HighLowTemp4.TabIndex = 70;
            this.lblContent_Weather_LocalForecast_HighLowTemp4.Text = "Low: 65";
            this.lblContent_Weather_LocalForecast_HighLowTemp4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblContent_Weather_LocalForecast_HighLowTemp3
            // 
            this.lblContent_Weather_LocalForecast_HighLowTemp3.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_LocalForecast_HighLowTemp3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_LocalForecast_HighLowTemp3.ForeColor = System.Drawing.Color.Red;
            this.lblContent_Weather_LocalForecast_HighLowTemp3.Location = new System.Drawing.Point(213, 145);
            this.lblContent_Weather_LocalForecast_HighLowTemp3.Name = "lblContent_Weather_LocalForecast_HighLowTemp3";
            this.lblContent_Weather_LocalForecast_HighLowTemp3.Size = new System.Drawing.Size(80, 27);
            this.lblContent_Weather_LocalForecast_HighLowTemp3.TabIndex = 69;
            this.lblContent_Weather_LocalForecast_HighLowTemp3.Text = "High: 110";
            this.lblContent_Weather_LocalForecast_HighLowTemp3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblContent_Weather_LocalForecast_HighLowTemp2
            // 
            this.lblContent_Weather_LocalForecast_HighLowTemp2.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_LocalForecast_HighLowTemp2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_LocalForecast_HighLowTemp2.ForeColor = System.Drawing.Color.Blue;
            this.lblContent_Weather_LocalForecast_HighLowTemp2.Location = new System.Drawing.Point(110, 145);
            this.lblContent_Weather_LocalForecast_HighLowTemp2.Name = "lblContent_Weather_LocalForecast_HighLowTemp2";
            this.lblContent_Weather_LocalForecast_HighLowTemp2.Size = new System.Drawing.Size(80, 27);
            this.lblContent_Weather_LocalForecast_HighLowTemp2.TabIndex = 68;
            this.lblContent_Weather_LocalForecast_HighLowTemp2.Text = "Low: 65";
            this.lblContent_Weather_LocalForecast_HighLowTemp2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblContent_Weather_LocalForecast_HighLowTemp1
            // 
            this.lblContent_Weather_LocalForecast_HighLowTemp1.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_LocalForecast_HighLowTemp1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_LocalForecast_HighLowTemp1.ForeColor = System.Drawing.Color.Red;
            this.lblContent_Weather_LocalForecast_HighLowTemp1.Location = new System.Drawing.Point(10, 145);
            this.lblContent_Weather_LocalForecast_HighLowTemp1.Name = "lblContent_Weather_LocalForecast_HighLowTemp1";
            this.lblContent_Weather_LocalForecast_HighLowTemp1.Size = new System.Drawing.Size(80, 27);
            this.lblContent_Weather_LocalForecast_HighLowTemp1.TabIndex = 67;
            this.lblContent_Weather_LocalForecast_HighLowTemp1.Text = "High: 110";
            this.lblContent_Weather_LocalForecast_HighLowTemp1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblContent_Weather_LocalForecast_ForecastBite7
            // 
            this.lblContent_Weather_LocalForecast_ForecastBite7.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_LocalForecast_ForecastBite7.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_LocalForecast_ForecastBite7.ForeColor = System.Drawing.Color.Black;
            this.lblContent_Weather_LocalForecast_ForecastBite7.Location = new System.Drawing.Point(607, 111);
            this.lblContent_Weather_LocalForecast_ForecastBite7.Name = "lblContent_Weather_LocalForecast_ForecastBite7";
            this.lblContent_Weather_LocalForecast_ForecastBite7.Size = new System.Drawing.Size(80, 37);
            this.lblContent_Weather_LocalForecast_ForecastBite7.TabIndex = 66;
            this.lblContent_Weather_LocalForecast_ForecastBite7.Text = "Sunny";
            this.lblContent_Weather_LocalForecast_ForecastBite7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlContent_Weather_CurrentConditions
            // 
            this.pnlContent_Weather_CurrentConditions.BackColor = System.Drawing.Color.Transparent;
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_StationStatus);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_StationLocation_Header);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_Visibility);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_Visibility_Header);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_PM25);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_Ozone);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_PM25_Header);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_Ozone_Header);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_Pollen);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_UVIndex);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_Pollen_Header);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_UVIndex_Header);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_StationLocation);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_StationElevation);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_StationUpdated);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_CurrentlyUnavailable);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_WindChill);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_WindChill_Header);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_DewPoint);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_Humidity);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_SnowDepth);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_SnowDepth_Header);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_HeatIndex);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_Rainfall);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_Pressure);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_Pressure_Header);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_HeatIndex_Header);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_Rainfall_Header);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_DewPoint_Header);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_Humidity_Header);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_Wind_Header);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_Wind);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_Conditions);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.lblContent_Weather_CurrentConditions_Temperature);
            this.pnlContent_Weather_CurrentConditions.Controls.Add(this.pbContent_Weather_CurrentConditions_Icon);
            this.pnlContent_Weather_CurrentConditions.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.pnlContent_Weather_CurrentConditions.ForeColor = System.Drawing.Color.MidnightBlue;
            this.pnlContent_Weather_CurrentConditions.Location = new System.Drawing.Point(5, 30);
            this.pnlContent_Weather_CurrentConditions.Name = "pnlContent_Weather_CurrentConditions";
            this.pnlContent_Weather_CurrentConditions.Size = new System.Drawing.Size(693, 225);
            this.pnlContent_Weather_CurrentConditions.TabIndex = 146;
            this.pnlContent_Weather_CurrentConditions.TabStop = false;
            this.pnlContent_Weather_CurrentConditions.Text = "Current Conditions";
            this.pnlContent_Weather_CurrentConditions.Visible = false;
            // 
            // lblContent_Weather_CurrentConditions_StationStatus
            // 
            this.lblContent_Weather_CurrentConditions_StationStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_StationStatus.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblContent_Weather_CurrentConditions_StationStatus.ForeColor = System.Drawing.Color.Firebrick;
            this.lblContent_Weather_CurrentConditions_StationStatus.Location = new System.Drawing.Point(168, 0);
            this.lblContent_Weather_CurrentConditions_StationStatus.Name = "lblContent_Weather_CurrentConditions_StationStatus";
            this.lblContent_Weather_CurrentConditions_StationStatus.Size = new System.Drawing.Size(525, 20);
            this.lblContent_Weather_CurrentConditions_StationStatus.TabIndex = 77;
            this.lblContent_Weather_CurrentConditions_StationStatus.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblContent_Weather_CurrentConditions_StationLocation_Header
            // 
            this.lblContent_Weather_CurrentConditions_StationLocation_Header.AutoSize = true;
            this.lblContent_Weather_CurrentConditions_StationLocation_Header.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_StationLocation_Header.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblContent_Weather_CurrentConditions_StationLocation_Header.ForeColor = System.Drawing.Color.Black;
            this.lblContent_Weather_CurrentConditions_StationLocation_Header.Location = new System.Drawing.Point(13, 103);
            this.lblContent_Weather_CurrentConditions_StationLocation_Header.Name = "lblContent_Weather_CurrentConditions_StationLocation_Header";
            this.lblContent_Weather_CurrentConditions_StationLocation_Header.Size = new System.Drawing.Size(110, 14);
            this.lblContent_Weather_CurrentConditions_StationLocation_Header.TabIndex = 76;
            this.lblContent_Weather_CurrentConditions_StationLocation_Header.Text = "Weather Station";
            this.lblContent_Weather_CurrentConditions_StationLocation_Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContent_Weather_CurrentConditions_Visibility
            // 
            this.lblContent_Weather_CurrentConditions_Visibility.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_Visibility.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblContent_Weather_CurrentConditions_Visibility.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblContent_Weather_CurrentConditions_Visibility.Location = new System.Drawing.Point(285, 118);
            this.lblContent_Weather_CurrentConditions_Visibility.Name = "lblContent_Weather_CurrentConditions_Visibility";
            this.lblContent_Weather_CurrentConditions_Visibility.Size = new System.Drawing.Size(116, 13);
            this.lblContent_Weather_CurrentConditions_Visibility.TabIndex = 75;
            this.lblContent_Weather_CurrentConditions_Visibility.Text = "10.0 mi / 16.1 km";
            this.lblContent_Weather_CurrentConditions_Visibility.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContent_Weather_CurrentConditions_Visibility_Header
            // 
            this.lblContent_Weather_CurrentConditions_Visibility_Header.AutoSize = true;
            this.lblContent_Weather_CurrentConditions_Visibility_Header.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_Visibility_Header.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblContent_Weather_CurrentConditions_Visibility_Header.ForeColor = System.Drawing.Color.Black;
            this.lblContent_Weather_CurrentConditions_Visibility_Header.Location = new System.Drawing.Point(285, 103);
            this.lblContent_Weather_CurrentConditions_Visibility_Header.Name = "lblContent_Weather_CurrentConditions_Visibility_Header";
            this.lblContent_Weather_CurrentConditions_Visibility_Header.Size = new System.Drawing.Size(57, 14);
            this.lblContent_Weather_CurrentConditions_Visibility_Header.TabIndex = 74;
            this.lblContent_Weather_CurrentConditions_Visibility_Header.Text = "Visibility";
            this.lblContent_Weather_CurrentConditions_Visibility_Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContent_Weather_CurrentConditions_PM25
            // 
            this.lblContent_Weather_CurrentConditions_PM25.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_PM25.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblContent_Weather_CurrentConditions_PM25.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblContent_Weather_CurrentConditions_PM25.Location = new System.Drawing.Point(572, 192);
            this.lblContent_Weather_CurrentConditions_PM25.Name = "lblContent_Weather_CurrentConditions_PM25";
            this.lblContent_Weather_CurrentConditions_PM25.Size = new System.Drawing.Size(113, 28);
            this.lblContent_Weather_CurrentConditions_PM25.TabIndex = 73;
            this.lblContent_Weather_CurrentConditions_PM25.Text = "Unhealthy for Sensitive Groups";
            // 
            // lblContent_Weather_CurrentConditions_Ozone
            // 
            this.lblContent_Weather_CurrentConditions_Ozone.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_Ozone.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblContent_Weather_CurrentConditions_Ozone.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblContent_Weather_CurrentConditions_Ozone.Location = new System.Drawing.Point(461, 192);
            this.lblContent_Weather_CurrentConditions_Ozone.Name = "lblContent_Weather_CurrentConditions_Ozone";
            this.lblContent_Weather_CurrentConditions_Ozone.Size = new System.Drawing.Size(113, 28);
            this.lblContent_Weather_CurrentConditions_Ozone.TabIndex = 72;
            this.lblContent_Weather_CurrentConditions_Ozone.Text = "Unhealthy for Sensitive Groups";
            // 
            // lblContent_Weather_CurrentConditions_PM25_Header
            // 
            this.lblContent_Weather_CurrentConditions_PM25_Header.AutoSize = true;
            this.lblContent_Weather_CurrentConditions_PM25_Header.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_PM25_Header.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblContent_Weather_CurrentConditions_PM25_Header.ForeColor = System.Drawing.Color.Black;
            this.lblContent_Weather_CurrentConditions_PM25_Header.Location = new System.Drawing.Point(572, 177);
            this.lblContent_Weather_CurrentConditions_PM25_Header.Name = "lblContent_Weather_CurrentConditions_PM25_Header";
            this.lblContent_Weather_CurrentConditions_PM25_Header.Size = new System.Drawing.Size(45, 14);
            this.lblContent_Weather_CurrentConditions_PM25_Header.TabIndex = 71;
            this.lblContent_Weather_CurrentConditions_PM25_Header.Text = "PM2.5";
            this.lblContent_Weather_CurrentConditions_PM25_Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContent_Weather_CurrentConditions_Ozone_Header
            // 
            this.lblContent_Weather_CurrentConditions_Ozone_Header.AutoSize = true;
            this.lblContent_Weather_CurrentConditions_Ozone_Header.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_Ozone_Header.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblContent_Weather_CurrentConditions_Ozone_Header.ForeColor = System.Drawing.Color.Black;
            this.lblContent_Weather_CurrentConditions_Ozone_Header.Location = new System.Drawing.Point(461, 177);
            this.lblContent_Weather_CurrentConditions_Ozone_Header.Name = "lblContent_Weather_CurrentConditions_Ozone_Header";
            this.lblContent_Weather_CurrentConditions_Ozone_Header.Size = new System.Drawing.Size(48, 14);
            this.lblContent_Weather_CurrentConditions_Ozone_Header.TabIndex = 70;
            this.lblContent_Weather_CurrentConditions_Ozone_Header.Text = "Ozone";
            this.lblContent_Weather_CurrentConditions_Ozone_Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContent_Weather_CurrentConditions_Pollen
            // 
            this.lblContent_Weather_CurrentConditions_Pollen.AutoSize = true;
            this.lblContent_Weather_CurrentConditions_Pollen.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_Pollen.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblContent_Weather_CurrentConditions_Pollen.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblContent_Weather_CurrentConditions_Pollen.Location = new System.Drawing.Point(572, 154);
            this.lblContent_Weather_CurrentConditions_Pollen.Name = "lblContent_Weather_CurrentConditions_Pollen";
            this.lblContent_Weather_CurrentConditions_Pollen.Size = new System.Drawing.Size(104, 14);
            this.lblContent_Weather_CurrentConditions_Pollen.TabIndex = 69;
            this.lblContent_Weather_CurrentConditions_Pollen.Text = "11.60 out of 12";
            this.lblContent_Weather_CurrentConditions_Pollen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContent_Weather_CurrentConditions_UVIndex
            // 
            this.lblContent_Weather_CurrentConditions_UVIndex.AutoSize = true;
            this.lblContent_Weather_CurrentConditions_UVIndex.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_UVIndex.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblContent_Weather_CurrentConditions_UVIndex.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblContent_Weather_CurrentConditions_UVIndex.Location = new System.Drawing.Point(461, 154);
            this.lblContent_Weather_CurrentConditions_UVIndex.Name = "lblContent_Weather_CurrentConditions_UVIndex";
            this.lblContent_Weather_CurrentConditions_UVIndex.Size = new System.Drawing.Size(104, 14);
            this.lblContent_Weather_CurrentConditions_UVIndex.TabIndex = 68;
            this.lblContent_Weather_CurrentConditions_UVIndex.Text = "12.50 out of 16";
            this.lblContent_Weather_CurrentConditions_UVIndex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContent_Weather_CurrentConditions_Pollen_Header
            // 
            this.lblContent_Weather_CurrentConditions_Pollen_Header.AutoSize = true;
            this.lblContent_Weather_CurrentConditions_Pollen_Header.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_Pollen_Header.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblContent_Weather_CurrentConditions_Pollen_Header.ForeColor = System.Drawing.Color.Black;
            this.lblContent_Weather_CurrentConditions_Pollen_Header.Location = new System.Drawing.Point(572, 139);
            this.lblContent_Weather_CurrentConditions_Pollen_Header.Name = "lblContent_Weather_CurrentConditions_Pollen_Header";
            this.lblContent_Weather_CurrentConditions_Pollen_Header.Size = new System.Drawing.Size(45, 14);
            this.lblContent_Weather_CurrentConditions_Pollen_Header.TabIndex = 67;
            this.lblContent_Weather_CurrentConditions_Pollen_Header.Text = "Pollen";
            this.lblContent_Weather_CurrentConditions_Pollen_Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContent_Weather_CurrentConditions_UVIndex_Header
            // 
            this.lblContent_Weather_CurrentConditions_UVIndex_Header.AutoSize = true;
            this.lblContent_Weather_CurrentConditions_UVIndex_Header.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_UVIndex_Header.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblContent_Weather_CurrentConditions_UVIndex_Header.ForeColor = System.Drawing.Color.Black;
            this.lblContent_Weather_CurrentConditions_UVIndex_Header.Location = new System.Drawing.Point(461, 139);
            this.lblContent_Weather_CurrentConditions_UVIndex_Header.Name = "lblContent_Weather_CurrentConditions_UVIndex_Header";
            this.lblContent_Weather_CurrentConditions_UVIndex_Header.Size = new System.Drawing.Size(64, 14);
            this.lblContent_Weather_CurrentConditions_UVIndex_Header.TabIndex = 66;
            this.lblContent_Weather_CurrentConditions_UVIndex_Header.Text = "UV Index";
            this.lblContent_Weather_CurrentConditions_UVIndex_Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContent_Weather_CurrentConditions_StationLocation
            // 
            this.lblContent_Weather_CurrentConditions_StationLocation.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_StationLocation.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblContent_Weather_CurrentConditions_StationLocation.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblContent_Weather_CurrentConditions_StationLocation.Location = new System.Drawing.Point(13, 118);
            this.lblContent_Weather_CurrentConditions_StationLocation.Name = "lblContent_Weather_CurrentConditions_StationLocation";
            this.lblContent_Weather_CurrentConditions_StationLocation.Size = new System.Drawing.Size(266, 34);
            this.lblContent_Weather_CurrentConditions_StationLocation.TabIndex = 65;
            this.lblContent_Weather_CurrentConditions_StationLocation.Text = "Station Location With A Really Super Long Name";
            // 
            // lblContent_Weather_CurrentConditions_StationElevation
            // 
            this.lblContent_Weather_CurrentConditions_StationElevation.AutoSize = true;
            this.lblContent_Weather_CurrentConditions_StationElevation.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_StationElevation.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblContent_Weather_CurrentConditions_StationElevation.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblContent_Weather_CurrentConditions_StationElevation.Location = new System.Drawing.Point(13, 154);
            this.lblContent_Weather_CurrentConditions_StationElevation.Name = "lblContent_Weather_CurrentConditions_StationElevation";
            this.lblContent_Weather_CurrentConditions_StationElevation.Size = new System.Drawing.Size(127, 14);
            this.lblContent_Weather_CurrentConditions_StationElevation.TabIndex = 65;
            this.lblContent_Weather_CurrentConditions_StationElevation.Text = "Elevation: 423 feet";
            this.lblContent_Weather_CurrentConditions_StationElevation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContent_Weather_CurrentConditions_StationUpdated
            // 
            this.lblContent_Weather_CurrentConditions_StationUpdated.AutoSize = true;
            this.lblContent_Weather_CurrentConditions_StationUpdated.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_StationUpdated.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblContent_Weather_CurrentConditions_StationUpdated.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblContent_Weather_CurrentConditions_StationUpdated.Location = new System.Drawing.Point(13, 192);
            this.lblContent_Weather_CurrentConditions_StationUpdated.Name = "lblContent_Weather_CurrentConditions_StationUpdated";
            this.lblContent_Weather_CurrentConditions_StationUpdated.Size = new System.Drawing.Size(327, 14);
            this.lblContent_Weather_CurrentConditions_StationUpdated.TabIndex = 64;
            this.lblContent_Weather_CurrentConditions_StationUpdated.Text = "Updated: Saturday, August 26 2006 - 1:52 PM CDT";
            this.lblContent_Weather_CurrentConditions_StationUpdated.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContent_Weather_CurrentConditions_CurrentlyUnavailable
            // 
            this.lblContent_Weather_CurrentConditions_CurrentlyUnavailable.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_CurrentlyUnavailable.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblContent_Weather_CurrentConditions_CurrentlyUnavailable.ForeColor = System.Drawing.Color.Firebrick;
            this.lblContent_Weather_CurrentConditions_CurrentlyUnavailable.Location = new System.Drawing.Point(13, 55);
            this.lblContent_Weather_CurrentConditions_CurrentlyUnavailable.Name = "lblContent_Weather_CurrentConditions_CurrentlyUnavailable";
            this.lblContent_Weather_CurrentConditions_CurrentlyUnavailable.Size = new System.Drawing.Size(198, 20);
            this.lblContent_Weather_CurrentConditions_CurrentlyUnavailable.TabIndex = 63;
            this.lblContent_Weather_CurrentConditions_CurrentlyUnavailable.Text = "Currently Unavailable";
            this.lblContent_Weather_CurrentConditions_CurrentlyUnavailable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblContent_Weather_CurrentConditions_CurrentlyUnavailable.Visible = false;
            // 
            // lblContent_Weather_CurrentConditions_WindChill
            // 
            this.lblContent_Weather_CurrentConditions_WindChill.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_WindChill.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblContent_Weather_CurrentConditions_WindChill.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblContent_Weather_CurrentConditions_WindChill.Location = new System.Drawing.Point(572, 80);
            this.lblContent_Weather_CurrentConditions_WindChill.Name = "lblContent_Weather_CurrentConditions_WindChill";
            this.lblContent_Weather_CurrentConditions_WindChill.Size = new System.Drawing.Size(116, 13);
            this.lblContent_Weather_CurrentConditions_WindChill.TabIndex = 62;
            this.lblContent_Weather_CurrentConditions_WindChill.Text = "100 °F / 38 °C";
            this.lblContent_Weather_CurrentConditions_WindChill.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContent_Weather_CurrentConditions_WindChill_Header
            // 
            this.lblContent_Weather_CurrentConditions_WindChill_Header.AutoSize = true;
            this.lblContent_Weather_CurrentConditions_WindChill_Header.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_WindChill_Header.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblContent_Weather_CurrentConditions_WindChill_Header.ForeColor = System.Drawing.Color.Black;
            this.lblContent_Weather_CurrentConditions_WindChill_Header.Location = new System.Drawing.Point(572, 65);
            this.lblContent_Weather_CurrentConditions_WindChill_Header.Name = "lblContent_Weather_CurrentConditions_WindChill_Header";
            this.lblContent_Weather_CurrentConditions_WindChill_Header.Size = new System.Drawing.Size(69, 14);
            this.lblContent_Weather_CurrentConditions_WindChill_Header.TabIndex = 61;
            this.lblContent_Weather_CurrentConditions_WindChill_Header.Text = "Wind Chill";
            this.lblContent_Weather_CurrentConditions_WindChill_Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContent_Weather_CurrentConditions_DewPoint
            // 
            this.lblContent_Weather_CurrentConditions_DewPoint.AutoSize = true;
            this.lblContent_Weather_CurrentConditions_DewPoint.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_DewPoint.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblContent_Weather_CurrentConditions_DewPoint.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblContent_Weather_CurrentConditions_DewPoint.Location = new System.Drawing.Point(572, 43);
            this.lblContent_Weather_CurrentConditions_DewPoint.Name = "lblContent_Weather_CurrentConditions_DewPoint";
            this.lblContent_Weather_CurrentConditions_DewPoint.Size = new System.Drawing.Size(98, 14);
            this.lblContent_Weather_CurrentConditions_DewPoint.TabIndex = 60;
            this.lblContent_Weather_CurrentConditions_DewPoint.Text = "100 °F / 38 °C";
            this.lblContent_Weather_CurrentConditions_DewPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContent_Weather_CurrentConditions_Humidity
            // 
            this.lblContent_Weather_CurrentConditions_Humidity.AutoSize = true;
            this.lblContent_Weather_CurrentConditions_Humidity.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_Humidity.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblContent_Weather_CurrentConditions_Humidity.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblContent_Weather_CurrentConditions_Humidity.Location = new System.Drawing.Point(461, 43);
            this.lblContent_Weather_CurrentConditions_Humidity.Name = "lblContent_Weather_CurrentConditions_Humidity";
            this.lblContent_Weather_CurrentConditions_Humidity.Size = new System.Drawing.Size(40, 14);
            this.lblContent_Weather_CurrentConditions_Humidity.TabIndex = 59;
            this.lblContent_Weather_CurrentConditions_Humidity.Text = "50 %";
            this.lblContent_Weather_CurrentConditions_Humidity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContent_Weather_CurrentConditions_SnowDepth
            // 
            this.lblContent_Weather_CurrentConditions_SnowDepth.AutoSize = true;
            this.lblContent_Weather_CurrentConditions_SnowDepth.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_SnowDepth.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblContent_Weather_CurrentConditions_SnowDepth.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblContent_Weather_CurrentConditions_SnowDepth.Location = new System.Drawing.Point(572, 118);
            this.lblContent_Weather_CurrentConditions_SnowDepth.Name = "lblContent_Weather_CurrentConditions_SnowDepth";
            this.lblContent_Weather_CurrentConditions_SnowDepth.Size = new System.Drawing.Size(76, 14);
            this.lblContent_Weather_CurrentConditions_SnowDepth.TabIndex = 58;
            this.lblContent_Weather_CurrentConditions_SnowDepth.Text = "0 out of 16";
            this.lblContent_Weather_CurrentConditions_SnowDepth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContent_Weather_CurrentConditions_SnowDepth_Header
            // 
            this.lblContent_Weather_CurrentConditions_SnowDepth_Header.AutoSize = true;
            this.lblContent_Weather_CurrentConditions_SnowDepth_Header.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_SnowDepth_Header.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblContent_Weather_CurrentConditions_SnowDepth_Header.ForeColor = System.Drawing.Color.Black;
            this.lblContent_Weather_CurrentConditions_SnowDepth_Header.Location = new System.Drawing.Point(572, 103);
            this.lblContent_Weather_CurrentConditions_SnowDepth_Header.Name = "lblContent_Weather_CurrentConditions_SnowDepth_Header";
            this.lblContent_Weather_CurrentConditions_SnowDepth_Header.Size = new System.Drawing.Size(84, 14);
            this.lblContent_Weather_CurrentConditions_SnowDepth_Header.TabIndex = 57;
            this.lblContent_Weather_CurrentConditions_SnowDepth_Header.Text = "Snow Depth";
            this.lblContent_Weather_CurrentConditions_SnowDepth_Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContent_Weather_CurrentConditions_HeatIndex
            // 
            this.lblContent_Weather_CurrentConditions_HeatIndex.AutoSize = true;
            this.lblContent_Weather_CurrentConditions_HeatIndex.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_HeatIndex.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblContent_Weather_CurrentConditions_HeatIndex.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblContent_Weather_CurrentConditions_HeatIndex.Location = new System.Drawing.Point(461, 80);
            this.lblContent_Weather_CurrentConditions_HeatIndex.Name = "lblContent_Weather_CurrentConditions_HeatIndex";
            this.lblContent_Weather_CurrentConditions_HeatIndex.Size = new System.Drawing.Size(98, 14);
            this.lblContent_Weather_CurrentConditions_HeatIndex.TabIndex = 56;
            this.lblContent_Weather_CurrentConditions_HeatIndex.Text = "100 °F / 38 °C";
            this.lblContent_Weather_CurrentConditions_HeatIndex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContent_Weather_CurrentConditions_Rainfall
            // 
            this.lblContent_Weather_CurrentConditions_Rainfall.AutoSize = true;
            this.lblContent_Weather_CurrentConditions_Rainfall.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_Rainfall.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblContent_Weather_CurrentConditions_Rainfall.ForeColor = System.Drawing.Color.DarkGray;
            this.lblContent_Weather_CurrentConditions_Rainfall.Location = new System.Drawing.Point(461, 118);
            this.lblContent_Weather_CurrentConditions_Rainfall.Name = "lblContent_Weather_CurrentConditions_Rainfall";
            this.lblContent_Weather_CurrentConditions_Rainfall.Size = new System.Drawing.Size(112, 14);
            this.lblContent_Weather_CurrentConditions_Rainfall.TabIndex = 56;
            this.lblContent_Weather_CurrentConditions_Rainfall.Text = "1.25 in / 3.18 cm";
            this.lblContent_Weather_CurrentConditions_Rainfall.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContent_Weather_CurrentConditions_Pressure
            // 
            this.lblContent_Weather_CurrentConditions_Pressure.AutoSize = true;
            this.lblContent_Weather_CurrentConditions_Pressure.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_Pressure.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblContent_Weather_CurrentConditions_Pressure.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblContent_Weather_CurrentConditions_Pressure.Location = new System.Drawing.Point(285, 81);
            this.lblContent_Weather_CurrentConditions_Pressure.Name = "lblContent_Weather_CurrentConditions_Pressure";
            this.lblContent_Weather_CurrentConditions_Pressure.Size = new System.Drawing.Size(131, 14);
            this.lblContent_Weather_CurrentConditions_Pressure.TabIndex = 55;
            this.lblContent_Weather_CurrentConditions_Pressure.Text = "29.87 in / 1011 hPa";
            this.lblContent_Weather_CurrentConditions_Pressure.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContent_Weather_CurrentConditions_Pressure_Header
            // 
            this.lblContent_Weather_CurrentConditions_Pressure_Header.AutoSize = true;
            this.lblContent_Weather_CurrentConditions_Pressure_Header.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_Pressure_Header.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblContent_Weather_CurrentConditions_Pressure_Header.ForeColor = System.Drawing.Color.Black;
            this.lblContent_Weather_CurrentConditions_Pressure_Header.Location = new System.Drawing.Point(285, 65);
            this.lblContent_Weather_CurrentConditions_Pressure_Header.Name = "lblContent_Weather_CurrentConditions_Pressure_Header";
            this.lblContent_Weather_CurrentConditions_Pressure_Header.Size = new System.Drawing.Size(134, 14);
            this.lblContent_Weather_CurrentConditions_Pressure_Header.TabIndex = 54;
            this.lblContent_Weather_CurrentConditions_Pressure_Header.Text = "Barometric Pressure";
            this.lblContent_Weather_CurrentConditions_Pressure_Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContent_Weather_CurrentConditions_HeatIndex_Header
            // 
            this.lblContent_Weather_CurrentConditions_HeatIndex_Header.AutoSize = true;
            this.lblContent_Weather_CurrentConditions_HeatIndex_Header.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_HeatIndex_Header.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblContent_Weather_CurrentConditions_HeatIndex_Header.ForeColor = System.Drawing.Color.Black;
            this.lblContent_Weather_CurrentConditions_HeatIndex_Header.Location = new System.Drawing.Point(461, 65);
            this.lblContent_Weather_CurrentConditions_HeatIndex_Header.Name = "lblContent_Weather_CurrentConditions_HeatIndex_Header";
            this.lblContent_Weather_CurrentConditions_HeatIndex_Header.Size = new System.Drawing.Size(77, 14);
            this.lblContent_Weather_CurrentConditions_HeatIndex_Header.TabIndex = 53;
            this.lblContent_Weather_CurrentConditions_HeatIndex_Header.Text = "Heat Index";
            this.lblContent_Weather_CurrentConditions_HeatIndex_Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContent_Weather_CurrentConditions_Rainfall_Header
            // 
            this.lblContent_Weather_CurrentConditions_Rainfall_Header.AutoSize = true;
            this.lblContent_Weather_CurrentConditions_Rainfall_Header.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_Rainfall_Header.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblContent_Weather_CurrentConditions_Rainfall_Header.ForeColor = System.Drawing.Color.Black;
            this.lblContent_Weather_CurrentConditions_Rainfall_Header.Location = new System.Drawing.Point(461, 103);
            this.lblContent_Weather_CurrentConditions_Rainfall_Header.Name = "lblContent_Weather_CurrentConditions_Rainfall_Header";
            this.lblContent_Weather_CurrentConditions_Rainfall_Header.Size = new System.Drawing.Size(52, 14);
            this.lblContent_Weather_CurrentConditions_Rainfall_Header.TabIndex = 53;
            this.lblContent_Weather_CurrentConditions_Rainfall_Header.Text = "Rainfall";
            this.lblContent_Weather_CurrentConditions_Rainfall_Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContent_Weather_CurrentConditions_DewPoint_Header
            // 
            this.lblContent_Weather_CurrentConditions_DewPoint_Header.AutoSize = true;
            this.lblContent_Weather_CurrentConditions_DewPoint_Header.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_DewPoint_Header.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblContent_Weather_CurrentConditions_DewPoint_Header.ForeColor = System.Drawing.Color.Black;
            this.lblContent_Weather_CurrentConditions_DewPoint_Header.Location = new System.Drawing.Point(572, 27);
            this.lblContent_Weather_CurrentConditions_DewPoint_Header.Name = "lblContent_Weather_CurrentConditions_DewPoint_Header";
            this.lblContent_Weather_CurrentConditions_DewPoint_Header.Size = new System.Drawing.Size(71, 14);
            this.lblContent_Weather_CurrentConditions_DewPoint_Header.TabIndex = 52;
            this.lblContent_Weather_CurrentConditions_DewPoint_Header.Text = "Dew Point";
            this.lblContent_Weather_CurrentConditions_DewPoint_Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContent_Weather_CurrentConditions_Humidity_Header
            // 
            this.lblContent_Weather_CurrentConditions_Humidity_Header.AutoSize = true;
            this.lblContent_Weather_CurrentConditions_Humidity_Header.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_Humidity_Header.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblContent_Weather_CurrentConditions_Humidity_Header.ForeColor = System.Drawing.Color.Black;
            this.lblContent_Weather_CurrentConditions_Humidity_Header.Location = new System.Drawing.Point(461, 27);
            this.lblContent_Weather_CurrentConditions_Humidity_Header.Name = "lblContent_Weather_CurrentConditions_Humidity_Header";
            this.lblContent_Weather_CurrentConditions_Humidity_Header.Size = new System.Drawing.Size(61, 14);
            this.lblContent_Weather_CurrentConditions_Humidity_Header.TabIndex = 51;
            this.lblContent_Weather_CurrentConditions_Humidity_Header.Text = "Humidity";
            this.lblContent_Weather_CurrentConditions_Humidity_Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContent_Weather_CurrentConditions_Wind_Header
            // 
            this.lblContent_Weather_CurrentConditions_Wind_Header.AutoSize = true;
            this.lblContent_Weather_CurrentConditions_Wind_Header.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_Wind_Header.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblContent_Weather_CurrentConditions_Wind_Header.ForeColor = System.Drawing.Color.Black;
            this.lblContent_Weather_CurrentConditions_Wind_Header.Location = new System.Drawing.Point(285, 27);
            this.lblContent_Weather_CurrentConditions_Wind_Header.Name = "lblContent_Weather_CurrentConditions_Wind_Header";
            this.lblContent_Weather_CurrentConditions_Wind_Header.Size = new System.Drawing.Size(39, 14);
            this.lblContent_Weather_CurrentConditions_Wind_Header.TabIndex = 50;
            this.lblContent_Weather_CurrentConditions_Wind_Header.Text = "Wind";
            this.lblContent_Weather_CurrentConditions_Wind_Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContent_Weather_CurrentConditions_Wind
            // 
            this.lblContent_Weather_CurrentConditions_Wind.AutoSize = true;
            this.lblContent_Weather_CurrentConditions_Wind.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_Wind.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblContent_Weather_CurrentConditions_Wind.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblContent_Weather_CurrentConditions_Wind.Location = new System.Drawing.Point(285, 43);
            this.lblContent_Weather_CurrentConditions_Wind.Name = "lblContent_Weather_CurrentConditions_Wind";
            this.lblContent_Weather_CurrentConditions_Wind.Size = new System.Drawing.Size(158, 14);
            this.lblContent_Weather_CurrentConditions_Wind.TabIndex = 49;
            this.lblContent_Weather_CurrentConditions_Wind.Text = "25 mph from the SOUTH";
            this.lblContent_Weather_CurrentConditions_Wind.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContent_Weather_CurrentConditions_Conditions
            // 
            this.lblContent_Weather_CurrentConditions_Conditions.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_Conditions.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblContent_Weather_CurrentConditions_Conditions.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblContent_Weather_CurrentConditions_Conditions.Location = new System.Drawing.Point(82, 57);
            this.lblContent_Weather_CurrentConditions_Conditions.Name = "lblContent_Weather_CurrentConditions_Conditions";
            this.lblContent_Weather_CurrentConditions_Conditions.Size = new System.Drawing.Size(192, 39);
            this.lblContent_Weather_CurrentConditions_Conditions.TabIndex = 48;
            this.lblContent_Weather_CurrentConditions_Conditions.Text = "Light Thunderstorm Rain";
            this.lblContent_Weather_CurrentConditions_Conditions.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblContent_Weather_CurrentConditions_Temperature
            // 
            this.lblContent_Weather_CurrentConditions_Temperature.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_CurrentConditions_Temperature.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold);
            this.lblContent_Weather_CurrentConditions_Temperature.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblContent_Weather_CurrentConditions_Temperature.Location = new System.Drawing.Point(82, 35);
            this.lblContent_Weather_CurrentConditions_Temperature.Name = "lblContent_Weather_CurrentConditions_Temperature";
            this.lblContent_Weather_CurrentConditions_Temperature.Size = new System.Drawing.Size(192, 21);
            this.lblContent_Weather_CurrentConditions_Temperature.TabIndex = 47;
            this.lblContent_Weather_CurrentConditions_Temperature.Text = "100.5 °F / 38.5 °C";
            this.lblContent_Weather_CurrentConditions_Temperature.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbContent_Weather_CurrentConditions_Icon
            // 
            this.pbContent_Weather_CurrentConditions_Icon.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbContent_Weather_CurrentConditions_Icon.Location = new System.Drawing.Point(16, 30);
            this.pbContent_Weather_CurrentConditions_Icon.Name = "pbContent_Weather_CurrentConditions_Icon";
            this.pbContent_Weather_CurrentConditions_Icon.Size = new System.Drawing.Size(55, 55);
            this.pbContent_Weather_CurrentConditions_Icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbContent_Weather_CurrentConditions_Icon.TabIndex = 46;
            this.pbContent_Weather_CurrentConditions_Icon.TabStop = false;
            // 
            // linkContent_AdditionalInfo
            // 
            this.linkContent_AdditionalInfo.BackColor = System.Drawing.Color.Transparent;
            this.linkContent_AdditionalInfo.DisabledLinkColor = System.Drawing.Color.DarkGray;
            this.linkContent_AdditionalInfo.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.linkContent_AdditionalInfo.ForeColor = System.Drawing.Color.DimGray;
            this.linkContent_AdditionalInfo.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.linkContent_AdditionalInfo.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkContent_AdditionalInfo.Location = new System.Drawing.Point(429, 686);
            this.linkContent_AdditionalInfo.Name = "linkContent_AdditionalInfo";
            this.linkContent_AdditionalInfo.Size = new System.Drawing.Size(270, 16);
            this.linkContent_AdditionalInfo.TabIndex = 89;
            this.linkContent_AdditionalInfo.Tag = "";
            this.linkContent_AdditionalInfo.Text = "Source:";
            this.linkContent_AdditionalInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkContent_AdditionalInfo.Visible = false;
            this.linkContent_AdditionalInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_AdditionalInfo_Click);
            // 
            // bpContent_DownloadingIcon
            // 
            this.bpContent_DownloadingIcon.Blend = new VbPowerPack.BlendFill(VbPowerPack.BlendStyle.BackwardDiagonal, System.Drawing.Color.WhiteSmoke, System.Drawing.Color.White);
            this.bpContent_DownloadingIcon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.bpContent_DownloadingIcon.Controls.Add(this.lblContent_DownloadingIcon);
            this.bpContent_DownloadingIcon.Controls.Add(this.pbContent_DownloadingIcon);
            this.bpContent_DownloadingIcon.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bpContent_DownloadingIcon.Location = new System.Drawing.Point(225, 329);
            this.bpContent_DownloadingIcon.Name = "bpContent_DownloadingIcon";
            this.bpContent_DownloadingIcon.Size = new System.Drawing.Size(255, 45);
            this.bpContent_DownloadingIcon.TabIndex = 45;
            this.bpContent_DownloadingIcon.Visible = false;
            // 
            // lblContent_DownloadingIcon
            // 
            this.lblContent_DownloadingIcon.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_DownloadingIcon.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblContent_DownloadingIcon.ForeColor = System.Drawing.Color.Black;
            this.lblContent_DownloadingIcon.Location = new System.Drawing.Point(45, 11);
            this.lblContent_DownloadingIcon.Name = "lblContent_DownloadingIcon";
            this.lblContent_DownloadingIcon.Size = new System.Drawing.Size(240, 22);
            this.lblContent_DownloadingIcon.TabIndex = 75;
            this.lblContent_DownloadingIcon.Text = "Loading image, please wait...";
            this.lblContent_DownloadingIcon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbContent_DownloadingIcon
            // 
            this.pbContent_DownloadingIcon.BackColor = System.Drawing.Color.Transparent;
            this.pbContent_DownloadingIcon.Location = new System.Drawing.Point(7, 5);
            this.pbContent_DownloadingIcon.Name = "pbContent_DownloadingIcon";
            this.pbContent_DownloadingIcon.Size = new System.Drawing.Size(100, 50);
            this.pbContent_DownloadingIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbContent_DownloadingIcon.TabIndex = 216;
            this.pbContent_DownloadingIcon.TabStop = false;
            // 
            // bpMain_HoverWindow_MostSignificantAlert
            // 
            this.bpMain_HoverWindow_MostSignificantAlert.Blend = new VbPowerPack.BlendFill(VbPowerPack.BlendStyle.BackwardDiagonal, System.Drawing.Color.Silver, System.Drawing.Color.White);
            this.bpMain_HoverWindow_MostSignificantAlert.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.bpMain_HoverWindow_MostSignificantAlert.Controls.Add(this.lblMain_HoverWindow_MostSignificantAlert_Location);
            this.bpMain_HoverWindow_MostSignificantAlert.Controls.Add(this.lblMain_HoverWindow_MostSignificantAlert_Label);
            this.bpMain_HoverWindow_MostSignificantAlert.Controls.Add(this.pbMain_HoverWindow_MostSignificantAlert_Image);
            this.bpMain_HoverWindow_MostSignificantAlert.Controls.Add(this.lblMain_HoverWindow_MostSignificantAlert_Name);
            this.bpMain_HoverWindow_MostSignificantAlert.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bpMain_HoverWindow_MostSignificantAlert.Location = new System.Drawing.Point(0, 425);
            this.bpMain_HoverWindow_MostSignificantAlert.Name = "bpMain_HoverWindow_MostSignificantAlert";
            this.bpMain_HoverWindow_MostSignificantAlert.Size = new System.Drawing.Size(455, 35);
            this.bpMain_HoverWindow_MostSignificantAlert.TabIndex = 45;
            this.bpMain_HoverWindow_MostSignificantAlert.Visible = false;
            // 
            // lblMain_HoverWindow_MostSignificantAlert_Location
            // 
            this.lblMain_HoverWindow_MostSignificantAlert_Location.AutoSize = true;
            this.lblMain_HoverWindow_MostSignificantAlert_Location.BackColor = System.Drawing.Color.Transparent;
            this.lblMain_HoverWindow_MostSignificantAlert_Location.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblMain_HoverWindow_MostSignificantAlert_Location.ForeColor = System.Drawing.Color.Black;
            this.lblMain_HoverWindow_MostSignificantAlert_Location.Location = new System.Drawing.Point(175, 2);
            this.lblMain_HoverWindow_MostSignificantAlert_Location.Name = "lblMain_HoverWindow_MostSignificantAlert_Location";
            this.lblMain_HoverWindow_MostSignificantAlert_Location.Size = new System.Drawing.Size(85, 13);
            this.lblMain_HoverWindow_MostSignificantAlert_Location.TabIndex = 58;
            this.lblMain_HoverWindow_MostSignificantAlert_Location.Text = "Alert Location";
            this.lblMain_HoverWindow_MostSignificantAlert_Location.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMain_HoverWindow_MostSignificantAlert_Label
            // 
            this.lblMain_HoverWindow_MostSignificantAlert_Label.AutoSize = true;
            this.lblMain_HoverWindow_MostSignificantAlert_Label.BackColor = System.Drawing.Color.Transparent;
            this.lblMain_HoverWindow_MostSignificantAlert_Label.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblMain_HoverWindow_MostSignificantAlert_Label.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.lblMain_HoverWindow_MostSignificantAlert_Label.Location = new System.Drawing.Point(5, 9);
            this.lblMain_HoverWindow_MostSignificantAlert_Label.Name = "lblMain_HoverWindow_MostSignificantAlert_Label";
            this.lblMain_HoverWindow_MostSignificantAlert_Label.Size = new System.Drawing.Size(138, 13);
            this.lblMain_HoverWindow_MostSignificantAlert_Label.TabIndex = 57;
            this.lblMain_HoverWindow_MostSignificantAlert_Label.Text = "Most Significant Alert –";
            this.lblMain_HoverWindow_MostSignificantAlert_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbMain_HoverWindow_MostSignificantAlert_Image
            // 
            this.pbMain_HoverWindow_MostSignificantAlert_Image.BackColor = System.Drawing.Color.Transparent;
            this.pbMain_HoverWindow_MostSignificantAlert_Image.Location = new System.Drawing.Point(145, 2);
        }
    }
}
