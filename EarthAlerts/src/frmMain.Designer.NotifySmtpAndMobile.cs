/*
 * Lays out the email, mobile and SMTP notification controls, sets their value ranges and attaches
 * shared event handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EarthAlerts
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Scale flag 65536 gives one decimal place, so {5,0,0,65536} is 0.5 and {40,0,0,65536} is
		/// 4.0.
		/// </summary>
		private void InitializeComponentPart11()
		{
            this.cboSettings_Notify_Email_Global_TropicalCyclone_Minimum.Size = new System.Drawing.Size(155, 20);
            this.cboSettings_Notify_Email_Global_TropicalCyclone_Minimum.TabIndex = 8;
            this.cboSettings_Notify_Email_Global_TropicalCyclone_Minimum.SelectedIndexChanged += new System.EventHandler(this.cboSettings_Selected);
            // numSettings_Notify_Email_Global_Earthquake_Minimum
            this.numSettings_Notify_Email_Global_Earthquake_Minimum.AutoSize = true;
            this.numSettings_Notify_Email_Global_Earthquake_Minimum.DecimalPlaces = 1;
            this.numSettings_Notify_Email_Global_Earthquake_Minimum.Font = new System.Drawing.Font("Verdana", 8f);
            this.numSettings_Notify_Email_Global_Earthquake_Minimum.ForeColor = System.Drawing.Color.Black;
            this.numSettings_Notify_Email_Global_Earthquake_Minimum.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numSettings_Notify_Email_Global_Earthquake_Minimum.Location = new System.Drawing.Point(157, 95);
            this.numSettings_Notify_Email_Global_Earthquake_Minimum.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numSettings_Notify_Email_Global_Earthquake_Minimum.Minimum = new decimal(new int[] { 40, 0, 0, 65536 });
            this.numSettings_Notify_Email_Global_Earthquake_Minimum.Name = "numSettings_Notify_Email_Global_Earthquake_Minimum";
            this.numSettings_Notify_Email_Global_Earthquake_Minimum.Size = new System.Drawing.Size(44, 20);
            this.numSettings_Notify_Email_Global_Earthquake_Minimum.TabIndex = 3;
            this.numSettings_Notify_Email_Global_Earthquake_Minimum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numSettings_Notify_Email_Global_Earthquake_Minimum.Value = new decimal(new int[] { 40, 0, 0, 65536 });
            this.numSettings_Notify_Email_Global_Earthquake_Minimum.Click += new System.EventHandler(this.numSettings_Notify_EmailMobile_ValueChanged);
            // lblSettings_Notify_Email_Global_Earthquake
            this.lblSettings_Notify_Email_Global_Earthquake.BackColor = System.Drawing.Color.Transparent;
            this.lblSettings_Notify_Email_Global_Earthquake.Font = new System.Drawing.Font("Verdana", 7.25f, System.Drawing.FontStyle.Bold);
            this.lblSettings_Notify_Email_Global_Earthquake.ForeColor = System.Drawing.Color.Black;
            this.lblSettings_Notify_Email_Global_Earthquake.Location = new System.Drawing.Point(31, 87);
            this.lblSettings_Notify_Email_Global_Earthquake.Name = "lblSettings_Notify_Email_Global_Earthquake";
            this.lblSettings_Notify_Email_Global_Earthquake.Size = new System.Drawing.Size(133, 31);
            this.lblSettings_Notify_Email_Global_Earthquake.TabIndex = 95;
            this.lblSettings_Notify_Email_Global_Earthquake.Text = "Earthquake events, magnitude minimum:";
            // chkSettings_Notify_Email_Global_Earthquake
            this.chkSettings_Notify_Email_Global_Earthquake.AutoSize = true;
            this.chkSettings_Notify_Email_Global_Earthquake.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.chkSettings_Notify_Email_Global_Earthquake.Location = new System.Drawing.Point(14, 87);
            this.chkSettings_Notify_Email_Global_Earthquake.Name = "chkSettings_Notify_Email_Global_Earthquake";
            this.chkSettings_Notify_Email_Global_Earthquake.Size = new System.Drawing.Size(15, 14);
            this.chkSettings_Notify_Email_Global_Earthquake.TabIndex = 2;
            this.chkSettings_Notify_Email_Global_Earthquake.UseVisualStyleBackColor = true;
            this.chkSettings_Notify_Email_Global_Earthquake.Click += new System.EventHandler(this.chkSettings_Notify_EmailMobile_Click);
            // lblSettings_Notify_Email_UnitedStates_SevereWeather
            this.lblSettings_Notify_Email_UnitedStates_SevereWeather.AutoSize = true;
            this.lblSettings_Notify_Email_UnitedStates_SevereWeather.BackColor = System.Drawing.Color.Transparent;
            this.lblSettings_Notify_Email_UnitedStates_SevereWeather.Font = new System.Drawing.Font("Verdana", 7.25f, System.Drawing.FontStyle.Bold);
            this.lblSettings_Notify_Email_UnitedStates_SevereWeather.ForeColor = System.Drawing.Color.Black;
            this.lblSettings_Notify_Email_UnitedStates_SevereWeather.Location = new System.Drawing.Point(239, 87);
            this.lblSettings_Notify_Email_UnitedStates_SevereWeather.Name = "lblSettings_Notify_Email_UnitedStates_SevereWeather";
            this.lblSettings_Notify_Email_UnitedStates_SevereWeather.Size = new System.Drawing.Size(134, 12);
            this.lblSettings_Notify_Email_UnitedStates_SevereWeather.TabIndex = 93;
            this.lblSettings_Notify_Email_UnitedStates_SevereWeather.Text = "Severe Weather alerts";
            // chkSettings_Notify_Email_UnitedStates_SevereWeather
            this.chkSettings_Notify_Email_UnitedStates_SevereWeather.AutoSize = true;
            this.chkSettings_Notify_Email_UnitedStates_SevereWeather.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.chkSettings_Notify_Email_UnitedStates_SevereWeather.Location = new System.Drawing.Point(222, 87);
            this.chkSettings_Notify_Email_UnitedStates_SevereWeather.Name = "chkSettings_Notify_Email_UnitedStates_SevereWeather";
            this.chkSettings_Notify_Email_UnitedStates_SevereWeather.Size = new System.Drawing.Size(15, 14);
            this.chkSettings_Notify_Email_UnitedStates_SevereWeather.TabIndex = 9;
            this.chkSettings_Notify_Email_UnitedStates_SevereWeather.UseVisualStyleBackColor = true;
            this.chkSettings_Notify_Email_UnitedStates_SevereWeather.Click += new System.EventHandler(this.chkSettings_Notify_EmailMobile_Click);
            // cboSettings_Notify_Email_UnitedStates_SevereWeather_Minimum
            this.cboSettings_Notify_Email_UnitedStates_SevereWeather_Minimum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSettings_Notify_Email_UnitedStates_SevereWeather_Minimum.Font = new System.Drawing.Font("Verdana", 7.25f);
            this.cboSettings_Notify_Email_UnitedStates_SevereWeather_Minimum.Items.AddRange(new object[] { "All SPC watches", "SPC tornado watches" });
            this.cboSettings_Notify_Email_UnitedStates_SevereWeather_Minimum.Location = new System.Drawing.Point(240, 100);
            this.cboSettings_Notify_Email_UnitedStates_SevereWeather_Minimum.Name = "cboSettings_Notify_Email_UnitedStates_SevereWeather_Minimum";
            this.cboSettings_Notify_Email_UnitedStates_SevereWeather_Minimum.Size = new System.Drawing.Size(168, 20);
            this.cboSettings_Notify_Email_UnitedStates_SevereWeather_Minimum.TabIndex = 16;
            this.cboSettings_Notify_Email_UnitedStates_SevereWeather_Minimum.SelectedIndexChanged += new System.EventHandler(this.cboSettings_Selected);
            // lblSettings_Notify_Email_Global_Volcano
            this.lblSettings_Notify_Email_Global_Volcano.AutoSize = true;
            this.lblSettings_Notify_Email_Global_Volcano.BackColor = System.Drawing.Color.Transparent;
            this.lblSettings_Notify_Email_Global_Volcano.Font = new System.Drawing.Font("Verdana", 7.25f, System.Drawing.FontStyle.Bold);
            this.lblSettings_Notify_Email_Global_Volcano.ForeColor = System.Drawing.Color.Black;
            this.lblSettings_Notify_Email_Global_Volcano.Location = new System.Drawing.Point(31, 168);
            this.lblSettings_Notify_Email_Global_Volcano.Name = "lblSettings_Notify_Email_Global_Volcano";
            this.lblSettings_Notify_Email_Global_Volcano.Size = new System.Drawing.Size(162, 12);
            this.lblSettings_Notify_Email_Global_Volcano.TabIndex = 91;
            this.lblSettings_Notify_Email_Global_Volcano.Text = "Volcano alerts, new activity";
            // chkSettings_Notify_Email_Global_Volcano
            this.chkSettings_Notify_Email_Global_Volcano.AutoSize = true;
            this.chkSettings_Notify_Email_Global_Volcano.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.chkSettings_Notify_Email_Global_Volcano.Location = new System.Drawing.Point(14, 168);
            this.chkSettings_Notify_Email_Global_Volcano.Name = "chkSettings_Notify_Email_Global_Volcano";
            this.chkSettings_Notify_Email_Global_Volcano.Size = new System.Drawing.Size(15, 14);
            this.chkSettings_Notify_Email_Global_Volcano.TabIndex = 6;
            this.chkSettings_Notify_Email_Global_Volcano.UseVisualStyleBackColor = true;
            this.chkSettings_Notify_Email_Global_Volcano.Click += new System.EventHandler(this.chkSettings_Notify_EmailMobile_Click);
            // lblSettings_Notify_Email_Global_Tsunami
            this.lblSettings_Notify_Email_Global_Tsunami.AutoSize = true;
            this.lblSettings_Notify_Email_Global_Tsunami.BackColor = System.Drawing.Color.Transparent;
            this.lblSettings_Notify_Email_Global_Tsunami.Font = new System.Drawing.Font("Verdana", 7.25f, System.Drawing.FontStyle.Bold);
            this.lblSettings_Notify_Email_Global_Tsunami.ForeColor = System.Drawing.Color.Black;
            this.lblSettings_Notify_Email_Global_Tsunami.Location = new System.Drawing.Point(31, 125);
            this.lblSettings_Notify_Email_Global_Tsunami.Name = "lblSettings_Notify_Email_Global_Tsunami";
            this.lblSettings_Notify_Email_Global_Tsunami.Size = new System.Drawing.Size(152, 12);
            this.lblSettings_Notify_Email_Global_Tsunami.TabIndex = 89;
            this.lblSettings_Notify_Email_Global_Tsunami.Text = "Tsunami alerts, minimum:";
            // chkSettings_Notify_Email_Global_Tsunami
            this.chkSettings_Notify_Email_Global_Tsunami.AutoSize = true;
            this.chkSettings_Notify_Email_Global_Tsunami.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.chkSettings_Notify_Email_Global_Tsunami.Location = new System.Drawing.Point(14, 125);
            this.chkSettings_Notify_Email_Global_Tsunami.Name = "chkSettings_Notify_Email_Global_Tsunami";
            this.chkSettings_Notify_Email_Global_Tsunami.Size = new System.Drawing.Size(15, 14);
            this.chkSettings_Notify_Email_Global_Tsunami.TabIndex = 4;
            this.chkSettings_Notify_Email_Global_Tsunami.UseVisualStyleBackColor = true;
            this.chkSettings_Notify_Email_Global_Tsunami.Click += new System.EventHandler(this.chkSettings_Notify_EmailMobile_Click);
            // cboSettings_Notify_Email_Global_Tsunami_Minimum
            this.cboSettings_Notify_Email_Global_Tsunami_Minimum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSettings_Notify_Email_Global_Tsunami_Minimum.Font = new System.Drawing.Font("Verdana", 7.25f);
            this.cboSettings_Notify_Email_Global_Tsunami_Minimum.Items.AddRange(new object[] { "Information Statement", "Advisory", "Watch", "Warning" });
            this.cboSettings_Notify_Email_Global_Tsunami_Minimum.Location = new System.Drawing.Point(33, 138);
            this.cboSettings_Notify_Email_Global_Tsunami_Minimum.Name = "cboSettings_Notify_Email_Global_Tsunami_Minimum";
            this.cboSettings_Notify_Email_Global_Tsunami_Minimum.Size = new System.Drawing.Size(155, 20);
            this.cboSettings_Notify_Email_Global_Tsunami_Minimum.TabIndex = 5;
            this.cboSettings_Notify_Email_Global_Tsunami_Minimum.SelectedIndexChanged += new System.EventHandler(this.cboSettings_Selected);
            // numSettings_Notify_Email_Locations_Earthquake_Minimum
            this.numSettings_Notify_Email_Locations_Earthquake_Minimum.AutoSize = true;
            this.numSettings_Notify_Email_Locations_Earthquake_Minimum.DecimalPlaces = 1;
            this.numSettings_Notify_Email_Locations_Earthquake_Minimum.Font = new System.Drawing.Font("Verdana", 8f);
            this.numSettings_Notify_Email_Locations_Earthquake_Minimum.ForeColor = System.Drawing.Color.Black;
            this.numSettings_Notify_Email_Locations_Earthquake_Minimum.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numSettings_Notify_Email_Locations_Earthquake_Minimum.Location = new System.Drawing.Point(561, 95);
            this.numSettings_Notify_Email_Locations_Earthquake_Minimum.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numSettings_Notify_Email_Locations_Earthquake_Minimum.Minimum = new decimal(new int[] { 25, 0, 0, 65536 });
            this.numSettings_Notify_Email_Locations_Earthquake_Minimum.Name = "numSettings_Notify_Email_Locations_Earthquake_Minimum";
            this.numSettings_Notify_Email_Locations_Earthquake_Minimum.Size = new System.Drawing.Size(44, 20);
            this.numSettings_Notify_Email_Locations_Earthquake_Minimum.TabIndex = 14;
            this.numSettings_Notify_Email_Locations_Earthquake_Minimum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numSettings_Notify_Email_Locations_Earthquake_Minimum.Value = new decimal(new int[] { 25, 0, 0, 65536 });
            this.numSettings_Notify_Email_Locations_Earthquake_Minimum.Click += new System.EventHandler(this.numSettings_Notify_EmailMobile_ValueChanged);
            // lblSettings_Notify_Email_SendAlertTypes_Locations
            this.lblSettings_Notify_Email_SendAlertTypes_Locations.AutoSize = true;
            this.lblSettings_Notify_Email_SendAlertTypes_Locations.BackColor = System.Drawing.Color.Transparent;
            this.lblSettings_Notify_Email_SendAlertTypes_Locations.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSettings_Notify_Email_SendAlertTypes_Locations.ForeColor = System.Drawing.Color.Black;
            this.lblSettings_Notify_Email_SendAlertTypes_Locations.Location = new System.Drawing.Point(415, 66);
            this.lblSettings_Notify_Email_SendAlertTypes_Locations.Name = "lblSettings_Notify_Email_SendAlertTypes_Locations";
            this.lblSettings_Notify_Email_SendAlertTypes_Locations.Size = new System.Drawing.Size(174, 16);
            this.lblSettings_Notify_Email_SendAlertTypes_Locations.TabIndex = 82;
            this.lblSettings_Notify_Email_SendAlertTypes_Locations.Text = "Locations - Global && U.S.";
            // lblSettings_Notify_Email_SendAlertTypes_UnitedStates
            this.lblSettings_Notify_Email_SendAlertTypes_UnitedStates.AutoSize = true;
            this.lblSettings_Notify_Email_SendAlertTypes_UnitedStates.BackColor = System.Drawing.Color.Transparent;
            this.lblSettings_Notify_Email_SendAlertTypes_UnitedStates.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSettings_Notify_Email_SendAlertTypes_UnitedStates.ForeColor = System.Drawing.Color.Black;
            this.lblSettings_Notify_Email_SendAlertTypes_UnitedStates.Location = new System.Drawing.Point(219, 66);
            this.lblSettings_Notify_Email_SendAlertTypes_UnitedStates.Name = "lblSettings_Notify_Email_SendAlertTypes_UnitedStates";
            this.lblSettings_Notify_Email_SendAlertTypes_UnitedStates.Size = new System.Drawing.Size(163, 16);
            this.lblSettings_Notify_Email_SendAlertTypes_UnitedStates.TabIndex = 81;
            this.lblSettings_Notify_Email_SendAlertTypes_UnitedStates.Text = "United States overview";
            // lblSettings_Notify_Email_SendAlertTypes_Global
            this.lblSettings_Notify_Email_SendAlertTypes_Global.AutoSize = true;
            this.lblSettings_Notify_Email_SendAlertTypes_Global.BackColor = System.Drawing.Color.Transparent;
            this.lblSettings_Notify_Email_SendAlertTypes_Global.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSettings_Notify_Email_SendAlertTypes_Global.ForeColor = System.Drawing.Color.Black;
            this.lblSettings_Notify_Email_SendAlertTypes_Global.Location = new System.Drawing.Point(11, 66);
            this.lblSettings_Notify_Email_SendAlertTypes_Global.Name = "lblSettings_Notify_Email_SendAlertTypes_Global";
            this.lblSettings_Notify_Email_SendAlertTypes_Global.Size = new System.Drawing.Size(111, 16);
            this.lblSettings_Notify_Email_SendAlertTypes_Global.TabIndex = 80;
            this.lblSettings_Notify_Email_SendAlertTypes_Global.Text = "Global overview";
            // lblSettings_Notify_Email_Address_Validation
            this.lblSettings_Notify_Email_Address_Validation.BackColor = System.Drawing.Color.Transparent;
            this.lblSettings_Notify_Email_Address_Validation.Font = new System.Drawing.Font("Verdana", 7.25f);
            this.lblSettings_Notify_Email_Address_Validation.ForeColor = System.Drawing.Color.Firebrick;
            this.lblSettings_Notify_Email_Address_Validation.Location = new System.Drawing.Point(144, 0);
            this.lblSettings_Notify_Email_Address_Validation.Name = "lblSettings_Notify_Email_Address_Validation";
            this.lblSettings_Notify_Email_Address_Validation.Size = new System.Drawing.Size(440, 16);
            this.lblSettings_Notify_Email_Address_Validation.TabIndex = 79;
            this.lblSettings_Notify_Email_Address_Validation.Text = "<Email Address validation>";
            this.lblSettings_Notify_Email_Address_Validation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSettings_Notify_Email_Address_Validation.Visible = false;
            // lblSettings_Notify_Email_LocationsUS_FireOther
            this.lblSettings_Notify_Email_LocationsUS_FireOther.AutoSize = true;
            this.lblSettings_Notify_Email_LocationsUS_FireOther.BackColor = System.Drawing.Color.Transparent;
            this.lblSettings_Notify_Email_LocationsUS_FireOther.Font = new System.Drawing.Font("Verdana", 7.25f, System.Drawing.FontStyle.Bold);
            this.lblSettings_Notify_Email_LocationsUS_FireOther.ForeColor = System.Drawing.Color.Black;
            this.lblSettings_Notify_Email_LocationsUS_FireOther.Location = new System.Drawing.Point(435, 168);
            this.lblSettings_Notify_Email_LocationsUS_FireOther.Name = "lblSettings_Notify_Email_LocationsUS_FireOther";
            this.lblSettings_Notify_Email_LocationsUS_FireOther.Size = new System.Drawing.Size(184, 12);
            this.lblSettings_Notify_Email_LocationsUS_FireOther.TabIndex = 77;
            this.lblSettings_Notify_Email_LocationsUS_FireOther.Text = "Fire, Other incidents (U.S. only)";
            // chkSettings_Notify_Email_LocationsUS_FireOther
            this.chkSettings_Notify_Email_LocationsUS_FireOther.AutoSize = true;
            this.chkSettings_Notify_Email_LocationsUS_FireOther.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.chkSettings_Notify_Email_LocationsUS_FireOther.Location = new System.Drawing.Point(418, 168);
            this.chkSettings_Notify_Email_LocationsUS_FireOther.Name = "chkSettings_Notify_Email_LocationsUS_FireOther";
            this.chkSettings_Notify_Email_LocationsUS_FireOther.Size = new System.Drawing.Size(15, 14);
            this.chkSettings_Notify_Email_LocationsUS_FireOther.TabIndex = 17;
            this.chkSettings_Notify_Email_LocationsUS_FireOther.UseVisualStyleBackColor = true;
            this.chkSettings_Notify_Email_LocationsUS_FireOther.Click += new System.EventHandler(this.chkSettings_Notify_EmailMobile_Click);
            // cboSettings_Notify_Email_LocationsUS_FireOther_Minimum
            this.cboSettings_Notify_Email_LocationsUS_FireOther_Minimum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSettings_Notify_Email_LocationsUS_FireOther_Minimum.Font = new System.Drawing.Font("Verdana", 7.25f);
            this.cboSettings_Notify_Email_LocationsUS_FireOther_Minimum.Items.AddRange(new object[] { "All incident reports", "Status updated < 24 hours", "NEW incident reports only" });
            this.cboSettings_Notify_Email_LocationsUS_FireOther_Minimum.Location = new System.Drawing.Point(437, 182);
            this.cboSettings_Notify_Email_LocationsUS_FireOther_Minimum.Name = "cboSettings_Notify_Email_LocationsUS_FireOther_Minimum";
            this.cboSettings_Notify_Email_LocationsUS_FireOther_Minimum.Size = new System.Drawing.Size(182, 20);
            this.cboSettings_Notify_Email_LocationsUS_FireOther_Minimum.TabIndex = 16;
            this.cboSettings_Notify_Email_LocationsUS_FireOther_Minimum.SelectedIndexChanged += new System.EventHandler(this.cboSettings_Selected);
            // lblSettings_Notify_Email_Locations_Earthquake
            this.lblSettings_Notify_Email_Locations_Earthquake.BackColor = System.Drawing.Color.Transparent;
            this.lblSettings_Notify_Email_Locations_Earthquake.Font = new System.Drawing.Font("Verdana", 7.25f, System.Drawing.FontStyle.Bold);
            this.lblSettings_Notify_Email_Locations_Earthquake.ForeColor = System.Drawing.Color.Black;
            this.lblSettings_Notify_Email_Locations_Earthquake.Location = new System.Drawing.Point(435, 87);
            this.lblSettings_Notify_Email_Locations_Earthquake.Name = "lblSettings_Notify_Email_Locations_Earthquake";
            this.lblSettings_Notify_Email_Locations_Earthquake.Size = new System.Drawing.Size(133, 31);
            this.lblSettings_Notify_Email_Locations_Earthquake.TabIndex = 72;
            this.lblSettings_Notify_Email_Locations_Earthquake.Text = "Earthquake events, magnitude minimum:";
            // lblSettings_Notify_Email_LocationsUS_Weather
            this.lblSettings_Notify_Email_LocationsUS_Weather.AutoSize = true;
            this.lblSettings_Notify_Email_LocationsUS_Weather.BackColor = System.Drawing.Color.Transparent;
            this.lblSettings_Notify_Email_LocationsUS_Weather.Font = new System.Drawing.Font("Verdana", 7.25f, System.Drawing.FontStyle.Bold);
            this.lblSettings_Notify_Email_LocationsUS_Weather.ForeColor = System.Drawing.Color.Black;
            this.lblSettings_Notify_Email_LocationsUS_Weather.Location = new System.Drawing.Point(435, 125);
            this.lblSettings_Notify_Email_LocationsUS_Weather.Name = "lblSettings_Notify_Email_LocationsUS_Weather";
            this.lblSettings_Notify_Email_LocationsUS_Weather.Size = new System.Drawing.Size(188, 12);
            this.lblSettings_Notify_Email_LocationsUS_Weather.TabIndex = 71;
            this.lblSettings_Notify_Email_LocationsUS_Weather.Text = "NWS/Weather alerts (U.S. only)";
            // chkSettings_Notify_Email_Locations_Earthquake
            this.chkSettings_Notify_Email_Locations_Earthquake.AutoSize = true;
            this.chkSettings_Notify_Email_Locations_Earthquake.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.chkSettings_Notify_Email_Locations_Earthquake.Location = new System.Drawing.Point(418, 87);
            this.chkSettings_Notify_Email_Locations_Earthquake.Name = "chkSettings_Notify_Email_Locations_Earthquake";
            this.chkSettings_Notify_Email_Locations_Earthquake.Size = new System.Drawing.Size(15, 14);
            this.chkSettings_Notify_Email_Locations_Earthquake.TabIndex = 13;
            this.chkSettings_Notify_Email_Locations_Earthquake.UseVisualStyleBackColor = true;
            this.chkSettings_Notify_Email_Locations_Earthquake.Click += new System.EventHandler(this.chkSettings_Notify_EmailMobile_Click);
            // chkSettings_Notify_Email_LocationsUS_Weather
            this.chkSettings_Notify_Email_LocationsUS_Weather.AutoSize = true;
            this.chkSettings_Notify_Email_LocationsUS_Weather.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.chkSettings_Notify_Email_LocationsUS_Weather.Location = new System.Drawing.Point(418, 125);
            this.chkSettings_Notify_Email_LocationsUS_Weather.Name = "chkSettings_Notify_Email_LocationsUS_Weather";
            this.chkSettings_Notify_Email_LocationsUS_Weather.Size = new System.Drawing.Size(15, 14);
            this.chkSettings_Notify_Email_LocationsUS_Weather.TabIndex = 15;
            this.chkSettings_Notify_Email_LocationsUS_Weather.UseVisualStyleBackColor = true;
            this.chkSettings_Notify_Email_LocationsUS_Weather.Click += new System.EventHandler(this.chkSettings_Notify_EmailMobile_Click);
            // lblSettings_Notify_Email_SendAlertTypes
            this.lblSettings_Notify_Email_SendAlertTypes.BackColor = System.Drawing.Color.Transparent;
            this.lblSettings_Notify_Email_SendAlertTypes.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSettings_Notify_Email_SendAlertTypes.ForeColor = System.Drawing.Color.Black;
            this.lblSettings_Notify_Email_SendAlertTypes.Location = new System.Drawing.Point(11, 44);
            this.lblSettings_Notify_Email_SendAlertTypes.Name = "lblSettings_Notify_Email_SendAlertTypes";
            this.lblSettings_Notify_Email_SendAlertTypes.Size = new System.Drawing.Size(142, 20);
            this.lblSettings_Notify_Email_SendAlertTypes.TabIndex = 70;
            this.lblSettings_Notify_Email_SendAlertTypes.Text = "Send Alert Types";
            this.lblSettings_Notify_Email_SendAlertTypes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblSettings_Notify_Email_EmailAddress
            this.lblSettings_Notify_Email_EmailAddress.BackColor = System.Drawing.Color.Transparent;
            this.lblSettings_Notify_Email_EmailAddress.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSettings_Notify_Email_EmailAddress.ForeColor = System.Drawing.Color.Black;
            this.lblSettings_Notify_Email_EmailAddress.Location = new System.Drawing.Point(11, 20);
            this.lblSettings_Notify_Email_EmailAddress.Name = "lblSettings_Notify_Email_EmailAddress";
            this.lblSettings_Notify_Email_EmailAddress.Size = new System.Drawing.Size(133, 20);
            this.lblSettings_Notify_Email_EmailAddress.TabIndex = 62;
            this.lblSettings_Notify_Email_EmailAddress.Text = "Email Address";
            this.lblSettings_Notify_Email_EmailAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // txtSettings_Notify_Email_Address
            this.txtSettings_Notify_Email_Address.Font = new System.Drawing.Font("Verdana", 9f);
            this.txtSettings_Notify_Email_Address.Location = new System.Drawing.Point(144, 19);
            this.txtSettings_Notify_Email_Address.MaxLength = 100;
            this.txtSettings_Notify_Email_Address.Name = "txtSettings_Notify_Email_Address";
            this.txtSettings_Notify_Email_Address.Size = new System.Drawing.Size(470, 22);
            this.txtSettings_Notify_Email_Address.TabIndex = 0;
            this.txtSettings_Notify_Email_Address.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSettings_Notify_EmailMobile_KeyPress);
            this.txtSettings_Notify_Email_Address.Leave += new System.EventHandler(this.txtSettings_Notify_EmailMobile_Leave);
            // pnlSettings_Notify_SMTP
            this.pnlSettings_Notify_SMTP.Controls.Add(this.lblSettings_Notify_EmailMobile_SMTP_EnableSSL);
            this.pnlSettings_Notify_SMTP.Controls.Add(this.chkSettings_Notify_EmailMobile_SMTP_EnableSSL);
            this.pnlSettings_Notify_SMTP.Controls.Add(this.lblSettings_Notify_EmailMobile_SMTP_Port);
            this.pnlSettings_Notify_SMTP.Controls.Add(this.txtSettings_Notify_EmailMobile_SMTP_Port);
            this.pnlSettings_Notify_SMTP.Controls.Add(this.lblSettings_Notify_EmailMobile_SMTP_Password);
            this.pnlSettings_Notify_SMTP.Controls.Add(this.lblSettings_Notify_EmailMobile_SMTP_Info);
            this.pnlSettings_Notify_SMTP.Controls.Add(this.lblSettings_Notify_EmailMobile_SMTP_UserName);
            this.pnlSettings_Notify_SMTP.Controls.Add(this.txtSettings_Notify_EmailMobile_SMTP_Password);
            this.pnlSettings_Notify_SMTP.Controls.Add(this.txtSettings_Notify_EmailMobile_SMTP_UserName);
            this.pnlSettings_Notify_SMTP.Controls.Add(this.lblSettings_Notify_EmailMobile_SMTP_OutgoingMailServer);
            this.pnlSettings_Notify_SMTP.Controls.Add(this.txtSettings_Notify_EmailMobile_SMTP_Server);
            this.pnlSettings_Notify_SMTP.Location = new System.Drawing.Point(74, 528);
            this.pnlSettings_Notify_SMTP.Name = "pnlSettings_Notify_SMTP";
            this.pnlSettings_Notify_SMTP.Size = new System.Drawing.Size(620, 96);
            this.pnlSettings_Notify_SMTP.TabIndex = 85;
            // lblSettings_Notify_EmailMobile_SMTP_EnableSSL
            this.lblSettings_Notify_EmailMobile_SMTP_EnableSSL.Font = new System.Drawing.Font("Verdana", 8f, System.Drawing.FontStyle.Bold);
            this.lblSettings_Notify_EmailMobile_SMTP_EnableSSL.ForeColor = System.Drawing.Color.Navy;
            this.lblSettings_Notify_EmailMobile_SMTP_EnableSSL.Location = new System.Drawing.Point(538, 4);
            this.lblSettings_Notify_EmailMobile_SMTP_EnableSSL.Name = "lblSettings_Notify_EmailMobile_SMTP_EnableSSL";
            this.lblSettings_Notify_EmailMobile_SMTP_EnableSSL.Size = new System.Drawing.Size(78, 20);
            this.lblSettings_Notify_EmailMobile_SMTP_EnableSSL.TabIndex = 4;
            this.lblSettings_Notify_EmailMobile_SMTP_EnableSSL.Text = "Enable SSL";
            this.lblSettings_Notify_EmailMobile_SMTP_EnableSSL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // chkSettings_Notify_EmailMobile_SMTP_EnableSSL
            this.chkSettings_Notify_EmailMobile_SMTP_EnableSSL.AutoSize = true;
            this.chkSettings_Notify_EmailMobile_SMTP_EnableSSL.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.chkSettings_Notify_EmailMobile_SMTP_EnableSSL.Location = new System.Drawing.Point(522, 8);
            this.chkSettings_Notify_EmailMobile_SMTP_EnableSSL.Name = "chkSettings_Notify_EmailMobile_SMTP_EnableSSL";
            this.chkSettings_Notify_EmailMobile_SMTP_EnableSSL.Size = new System.Drawing.Size(15, 14);
            this.chkSettings_Notify_EmailMobile_SMTP_EnableSSL.TabIndex = 3;
            this.chkSettings_Notify_EmailMobile_SMTP_EnableSSL.UseVisualStyleBackColor = true;
            this.chkSettings_Notify_EmailMobile_SMTP_EnableSSL.Click += new System.EventHandler(this.chkSettings_Notify_EmailMobile_Click);
            // lblSettings_Notify_EmailMobile_SMTP_Port
            this.lblSettings_Notify_EmailMobile_SMTP_Port.Font = new System.Drawing.Font("Verdana", 8f, System.Drawing.FontStyle.Bold);
            this.lblSettings_Notify_EmailMobile_SMTP_Port.ForeColor = System.Drawing.Color.Navy;
            this.lblSettings_Notify_EmailMobile_SMTP_Port.Location = new System.Drawing.Point(430, 3);
            this.lblSettings_Notify_EmailMobile_SMTP_Port.Name = "lblSettings_Notify_EmailMobile_SMTP_Port";
            this.lblSettings_Notify_EmailMobile_SMTP_Port.Size = new System.Drawing.Size(35, 20);
            this.lblSettings_Notify_EmailMobile_SMTP_Port.TabIndex = 1;
            this.lblSettings_Notify_EmailMobile_SMTP_Port.Text = "Port";
            this.lblSettings_Notify_EmailMobile_SMTP_Port.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // txtSettings_Notify_EmailMobile_SMTP_Port
            this.txtSettings_Notify_EmailMobile_SMTP_Port.BackColor = System.Drawing.SystemColors.Window;
            this.txtSettings_Notify_EmailMobile_SMTP_Port.Font = new System.Drawing.Font("Verdana", 8f);
            this.txtSettings_Notify_EmailMobile_SMTP_Port.Location = new System.Drawing.Point(466, 3);
            this.txtSettings_Notify_EmailMobile_SMTP_Port.MaxLength = 5;
            this.txtSettings_Notify_EmailMobile_SMTP_Port.Name = "txtSettings_Notify_EmailMobile_SMTP_Port";
            this.txtSettings_Notify_EmailMobile_SMTP_Port.Size = new System.Drawing.Size(44, 20);
            this.txtSettings_Notify_EmailMobile_SMTP_Port.TabIndex = 2;
            this.txtSettings_Notify_EmailMobile_SMTP_Port.Text = "99999";
            this.txtSettings_Notify_EmailMobile_SMTP_Port.Leave += new System.EventHandler(this.txtSettings_Notify_EmailMobile_Leave);
            // lblSettings_Notify_EmailMobile_SMTP_Password
            this.lblSettings_Notify_EmailMobile_SMTP_Password.AutoSize = true;
            this.lblSettings_Notify_EmailMobile_SMTP_Password.Font = new System.Drawing.Font("Verdana", 8f, System.Drawing.FontStyle.Bold);
            this.lblSettings_Notify_EmailMobile_SMTP_Password.ForeColor = System.Drawing.Color.Navy;
            this.lblSettings_Notify_EmailMobile_SMTP_Password.Location = new System.Drawing.Point(368, 30);
            this.lblSettings_Notify_EmailMobile_SMTP_Password.Name = "lblSettings_Notify_EmailMobile_SMTP_Password";
            this.lblSettings_Notify_EmailMobile_SMTP_Password.Size = new System.Drawing.Size(69, 13);
            this.lblSettings_Notify_EmailMobile_SMTP_Password.TabIndex = 97;
            this.lblSettings_Notify_EmailMobile_SMTP_Password.Text = "Password";
            this.lblSettings_Notify_EmailMobile_SMTP_Password.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblSettings_Notify_EmailMobile_SMTP_Info
            this.lblSettings_Notify_EmailMobile_SMTP_Info.Font = new System.Drawing.Font("Verdana", 8f);
            this.lblSettings_Notify_EmailMobile_SMTP_Info.ForeColor = System.Drawing.Color.Firebrick;
            this.lblSettings_Notify_EmailMobile_SMTP_Info.Location = new System.Drawing.Point(13, 55);
            this.lblSettings_Notify_EmailMobile_SMTP_Info.Name = "lblSettings_Notify_EmailMobile_SMTP_Info";
            this.lblSettings_Notify_EmailMobile_SMTP_Info.Size = new System.Drawing.Size(602, 40);
            this.lblSettings_Notify_EmailMobile_SMTP_Info.TabIndex = 96;
            this.lblSettings_Notify_EmailMobile_SMTP_Info.Text = "SMTP information text -- set at runtime, see source code in frmMain...";
            // lblSettings_Notify_EmailMobile_SMTP_UserName
            this.lblSettings_Notify_EmailMobile_SMTP_UserName.AutoSize = true;
            this.lblSettings_Notify_EmailMobile_SMTP_UserName.Font = new System.Drawing.Font("Verdana", 8f, System.Drawing.FontStyle.Bold);
            this.lblSettings_Notify_EmailMobile_SMTP_UserName.ForeColor = System.Drawing.Color.Navy;
            this.lblSettings_Notify_EmailMobile_SMTP_UserName.Location = new System.Drawing.Point(11, 30);
            this.lblSettings_Notify_EmailMobile_SMTP_UserName.Name = "lblSettings_Notify_EmailMobile_SMTP_UserName";
            this.lblSettings_Notify_EmailMobile_SMTP_UserName.Size = new System.Drawing.Size(78, 13);
            this.lblSettings_Notify_EmailMobile_SMTP_UserName.TabIndex = 95;
            this.lblSettings_Notify_EmailMobile_SMTP_UserName.Text = "User Name";
            this.lblSettings_Notify_EmailMobile_SMTP_UserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // txtSettings_Notify_EmailMobile_SMTP_Password
            this.txtSettings_Notify_EmailMobile_SMTP_Password.BackColor = System.Drawing.SystemColors.Window;
            this.txtSettings_Notify_EmailMobile_SMTP_Password.Font = new System.Drawing.Font("Verdana", 8f);
            this.txtSettings_Notify_EmailMobile_SMTP_Password.Location = new System.Drawing.Point(446, 27);
            this.txtSettings_Notify_EmailMobile_SMTP_Password.Name = "txtSettings_Notify_EmailMobile_SMTP_Password";
            this.txtSettings_Notify_EmailMobile_SMTP_Password.PasswordChar = '*';
            this.txtSettings_Notify_EmailMobile_SMTP_Password.Size = new System.Drawing.Size(170, 20);
            this.txtSettings_Notify_EmailMobile_SMTP_Password.TabIndex = 6;
            this.txtSettings_Notify_EmailMobile_SMTP_Password.Leave += new System.EventHandler(this.txtSettings_Notify_EmailMobile_Leave);
            // txtSettings_Notify_EmailMobile_SMTP_UserName
            this.txtSettings_Notify_EmailMobile_SMTP_UserName.BackColor = System.Drawing.SystemColors.Window;
            this.txtSettings_Notify_EmailMobile_SMTP_UserName.Font = new System.Drawing.Font("Verdana", 8f);
            this.txtSettings_Notify_EmailMobile_SMTP_UserName.Location = new System.Drawing.Point(95, 27);
            this.txtSettings_Notify_EmailMobile_SMTP_UserName.Name = "txtSettings_Notify_EmailMobile_SMTP_UserName";
            this.txtSettings_Notify_EmailMobile_SMTP_UserName.Size = new System.Drawing.Size(267, 20);
            this.txtSettings_Notify_EmailMobile_SMTP_UserName.TabIndex = 5;
            this.txtSettings_Notify_EmailMobile_SMTP_UserName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSettings_Notify_EmailMobile_KeyPress);
            this.txtSettings_Notify_EmailMobile_SMTP_UserName.Leave += new System.EventHandler(this.txtSettings_Notify_EmailMobile_Leave);
            // lblSettings_Notify_EmailMobile_SMTP_OutgoingMailServer
            this.lblSettings_Notify_EmailMobile_SMTP_OutgoingMailServer.AutoSize = true;
            this.lblSettings_Notify_EmailMobile_SMTP_OutgoingMailServer.Font = new System.Drawing.Font("Verdana", 8f, System.Drawing.FontStyle.Bold);
            this.lblSettings_Notify_EmailMobile_SMTP_OutgoingMailServer.ForeColor = System.Drawing.Color.Navy;
            this.lblSettings_Notify_EmailMobile_SMTP_OutgoingMailServer.Location = new System.Drawing.Point(11, 6);
            this.lblSettings_Notify_EmailMobile_SMTP_OutgoingMailServer.Name = "lblSettings_Notify_EmailMobile_SMTP_OutgoingMailServer";
            this.lblSettings_Notify_EmailMobile_SMTP_OutgoingMailServer.Size = new System.Drawing.Size(193, 13);
            this.lblSettings_Notify_EmailMobile_SMTP_OutgoingMailServer.TabIndex = 93;
            this.lblSettings_Notify_EmailMobile_SMTP_OutgoingMailServer.Text = "Outgoing Mail Server (SMTP)";
            this.lblSettings_Notify_EmailMobile_SMTP_OutgoingMailServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // txtSettings_Notify_EmailMobile_SMTP_Server
            this.txtSettings_Notify_EmailMobile_SMTP_Server.BackColor = System.Drawing.SystemColors.Window;
            this.txtSettings_Notify_EmailMobile_SMTP_Server.Font = new System.Drawing.Font("Verdana", 8f);
            this.txtSettings_Notify_EmailMobile_SMTP_Server.Location = new System.Drawing.Point(208, 3);
            this.txtSettings_Notify_EmailMobile_SMTP_Server.Name = "txtSettings_Notify_EmailMobile_SMTP_Server";
            this.txtSettings_Notify_EmailMobile_SMTP_Server.Size = new System.Drawing.Size(219, 20);
            this.txtSettings_Notify_EmailMobile_SMTP_Server.TabIndex = 0;
            this.txtSettings_Notify_EmailMobile_SMTP_Server.Leave += new System.EventHandler(this.txtSettings_Notify_EmailMobile_Leave);
            // lblSettings_Notify_SMTP
            this.lblSettings_Notify_SMTP.AutoSize = true;
            this.lblSettings_Notify_SMTP.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSettings_Notify_SMTP.ForeColor = System.Drawing.Color.Navy;
            this.lblSettings_Notify_SMTP.Location = new System.Drawing.Point(9, 528);
            this.lblSettings_Notify_SMTP.Name = "lblSettings_Notify_SMTP";
            this.lblSettings_Notify_SMTP.Size = new System.Drawing.Size(54, 18);
            this.lblSettings_Notify_SMTP.TabIndex = 84;
            this.lblSettings_Notify_SMTP.Text = "SMTP";
            // lblSettings_Notify_EmailMobile_Info
            this.lblSettings_Notify_EmailMobile_Info.BackColor = System.Drawing.Color.LightYellow;
            this.lblSettings_Notify_EmailMobile_Info.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSettings_Notify_EmailMobile_Info.Font = new System.Drawing.Font("Verdana", 8f);
            this.lblSettings_Notify_EmailMobile_Info.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblSettings_Notify_EmailMobile_Info.Location = new System.Drawing.Point(5, 15);
            this.lblSettings_Notify_EmailMobile_Info.Name = "lblSettings_Notify_EmailMobile_Info";
            this.lblSettings_Notify_EmailMobile_Info.Size = new System.Drawing.Size(684, 31);
            this.lblSettings_Notify_EmailMobile_Info.TabIndex = 0;
            this.lblSettings_Notify_EmailMobile_Info.Text = "Use these Email and Mobile Device settings to control how you will be notified whe" +
    "n you are away from the computer where Earth Alerts is running.";
            this.lblSettings_Notify_EmailMobile_Info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblSettings_Notify_Email
            this.lblSettings_Notify_Email.AutoSize = true;
            this.lblSettings_Notify_Email.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSettings_Notify_Email.ForeColor = System.Drawing.Color.Navy;
            this.lblSettings_Notify_Email.Location = new System.Drawing.Point(5, 55);
            this.lblSettings_Notify_Email.Name = "lblSettings_Notify_Email";
            this.lblSettings_Notify_Email.Size = new System.Drawing.Size(52, 18);
            this.lblSettings_Notify_Email.TabIndex = 48;
            this.lblSettings_Notify_Email.Text = "Email";
            this.lblSettings_Notify_Email.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // chkSettings_Notify_Email
            this.chkSettings_Notify_Email.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkSettings_Notify_Email.ForeColor = System.Drawing.Color.MidnightBlue;
            this.chkSettings_Notify_Email.Location = new System.Drawing.Point(9, 76);
            this.chkSettings_Notify_Email.Name = "chkSettings_Notify_Email";
            this.chkSettings_Notify_Email.Size = new System.Drawing.Size(19, 18);
            this.chkSettings_Notify_Email.TabIndex = 0;
            this.chkSettings_Notify_Email.Click += new System.EventHandler(this.chkSettings_Notify_EmailMobile_General_Click);
            // chkSettings_Notify_Mobile
            this.chkSettings_Notify_Mobile.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkSettings_Notify_Mobile.ForeColor = System.Drawing.Color.MidnightBlue;
            this.chkSettings_Notify_Mobile.Location = new System.Drawing.Point(9, 326);
            this.chkSettings_Notify_Mobile.Name = "chkSettings_Notify_Mobile";
            this.chkSettings_Notify_Mobile.Size = new System.Drawing.Size(19, 18);
            this.chkSettings_Notify_Mobile.TabIndex = 1;
            this.chkSettings_Notify_Mobile.Click += new System.EventHandler(this.chkSettings_Notify_EmailMobile_General_Click);
            // lblSettings_Notify_Mobile
            this.lblSettings_Notify_Mobile.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSettings_Notify_Mobile.ForeColor = System.Drawing.Color.Navy;
            this.lblSettings_Notify_Mobile.Location = new System.Drawing.Point(5, 287);
            this.lblSettings_Notify_Mobile.Name = "lblSettings_Notify_Mobile";
            this.lblSettings_Notify_Mobile.Size = new System.Drawing.Size(68, 38);
            this.lblSettings_Notify_Mobile.TabIndex = 74;
            this.lblSettings_Notify_Mobile.Text = "Mobile Device";
            // pnlSettings_Notify_Mobile
            this.pnlSettings_Notify_Mobile.Controls.Add(this.linkSettings_Notify_Mobile_Test);
            this.pnlSettings_Notify_Mobile.Controls.Add(this.lblSettings_Notify_Mobile_SendAlertTypes);
            this.pnlSettings_Notify_Mobile.Controls.Add(this.lblSettings_Notify_Mobile_SendAlertTypes_Global);
            this.pnlSettings_Notify_Mobile.Controls.Add(this.lblSettings_Notify_Mobile_SendAlertTypes_UnitedStates);
            this.pnlSettings_Notify_Mobile.Controls.Add(this.lblSettings_Notify_Mobile_SendAlertTypes_LocationsUS);
            this.pnlSettings_Notify_Mobile.Controls.Add(this.numSettings_Notify_Mobile_LocationsUS_Earthquake_Minimum);
            this.pnlSettings_Notify_Mobile.Controls.Add(this.numSettings_Notify_Mobile_Global_Earthquake_Minimum);
            this.pnlSettings_Notify_Mobile.Controls.Add(this.lblSettings_Notify_Mobile_Carrier);
            this.pnlSettings_Notify_Mobile.Controls.Add(this.cboSettings_Notify_Mobile_Carrier);
            this.pnlSettings_Notify_Mobile.Controls.Add(this.lblSettings_Notify_Mobile_Carrier_Validation);
            this.pnlSettings_Notify_Mobile.Controls.Add(this.lblSettings_Notify_Mobile_Number);
            this.pnlSettings_Notify_Mobile.Controls.Add(this.txtSettings_Notify_Mobile_Number);
            this.pnlSettings_Notify_Mobile.Controls.Add(this.lblSettings_Notify_Mobile_Number_Validation);
            this.pnlSettings_Notify_Mobile.Controls.Add(this.lblSettings_Notify_Mobile_Address);
            this.pnlSettings_Notify_Mobile.Controls.Add(this.chkSettings_Notify_Mobile_SupportMMS);
            this.pnlSettings_Notify_Mobile.Controls.Add(this.lblSettings_Notify_Mobile_SupportMMS);
            this.pnlSettings_Notify_Mobile.Controls.Add(this.chkSettings_Notify_Mobile_Global_Earthquake);
            this.pnlSettings_Notify_Mobile.Controls.Add(this.lblSettings_Notify_Mobile_Global_Earthquake);
            this.pnlSettings_Notify_Mobile.Controls.Add(this.chkSettings_Notify_Mobile_Global_Tsunami);
            this.pnlSettings_Notify_Mobile.Controls.Add(this.lblSettings_Notify_Mobile_Global_Tsunami);
            this.pnlSettings_Notify_Mobile.Controls.Add(this.chkSettings_Notify_Mobile_UnitedStates_Volcano);
            this.pnlSettings_Notify_Mobile.Controls.Add(this.lblSettings_Notify_Mobile_UnitedStates_Volcano);
            this.pnlSettings_Notify_Mobile.Controls.Add(this.lblSettings_Notify_Mobile_LocationsUS_Earthquake);
            this.pnlSettings_Notify_Mobile.Controls.Add(this.chkSettings_Notify_Mobile_LocationsUS_Earthquake);
            this.pnlSettings_Notify_Mobile.Controls.Add(this.chkSettings_Notify_Mobile_LocationsUS_Tornado);
            this.pnlSettings_Notify_Mobile.Controls.Add(this.lblSettings_Notify_Mobile_LocationsUS_Tornado);
            this.pnlSettings_Notify_Mobile.Controls.Add(this.lblSettings_Notify_Mobile_Info);
            this.pnlSettings_Notify_Mobile.Location = new System.Drawing.Point(74, 286);
            this.pnlSettings_Notify_Mobile.Name = "pnlSettings_Notify_Mobile";
            this.pnlSettings_Notify_Mobile.Size = new System.Drawing.Size(620, 234);
            this.pnlSettings_Notify_Mobile.TabIndex = 73;
            // linkSettings_Notify_Mobile_Test
            this.linkSettings_Notify_Mobile_Test.AutoSize = true;
            this.linkSettings_Notify_Mobile_Test.DisabledLinkColor = System.Drawing.Color.DarkGray;
            this.linkSettings_Notify_Mobile_Test.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.linkSettings_Notify_Mobile_Test.ForeColor = System.Drawing.Color.DimGray;
            this.linkSettings_Notify_Mobile_Test.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
            this.linkSettings_Notify_Mobile_Test.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkSettings_Notify_Mobile_Test.LinkColor = System.Drawing.Color.Blue;
            this.linkSettings_Notify_Mobile_Test.Location = new System.Drawing.Point(575, 43);
            this.linkSettings_Notify_Mobile_Test.Name = "linkSettings_Notify_Mobile_Test";
            this.linkSettings_Notify_Mobile_Test.Size = new System.Drawing.Size(37, 21);
            this.linkSettings_Notify_Mobile_Test.TabIndex = 2;
            this.linkSettings_Notify_Mobile_Test.TabStop = true;
            this.linkSettings_Notify_Mobile_Test.Tag = "";
            this.linkSettings_Notify_Mobile_Test.Text = "Test";
            this.linkSettings_Notify_Mobile_Test.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkSettings_Notify_Mobile_Test.UseCompatibleTextRendering = true;
            this.linkSettings_Notify_Mobile_Test.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSettings_Notify_EmailMobile_Test_Click);
            // lblSettings_Notify_Mobile_SendAlertTypes
            this.lblSettings_Notify_Mobile_SendAlertTypes.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSettings_Notify_Mobile_SendAlertTypes.ForeColor = System.Drawing.Color.Black;
            this.lblSettings_Notify_Mobile_SendAlertTypes.Location = new System.Drawing.Point(11, 66);
            this.lblSettings_Notify_Mobile_SendAlertTypes.Name = "lblSettings_Notify_Mobile_SendAlertTypes";
            this.lblSettings_Notify_Mobile_SendAlertTypes.Size = new System.Drawing.Size(134, 25);
            this.lblSettings_Notify_Mobile_SendAlertTypes.TabIndex = 8;
            this.lblSettings_Notify_Mobile_SendAlertTypes.Text = "Send Alert Types";
            this.lblSettings_Notify_Mobile_SendAlertTypes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblSettings_Notify_Mobile_SendAlertTypes_Global
            this.lblSettings_Notify_Mobile_SendAlertTypes_Global.AutoSize = true;
            this.lblSettings_Notify_Mobile_SendAlertTypes_Global.BackColor = System.Drawing.Color.Transparent;
            this.lblSettings_Notify_Mobile_SendAlertTypes_Global.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSettings_Notify_Mobile_SendAlertTypes_Global.ForeColor = System.Drawing.Color.Black;
            this.lblSettings_Notify_Mobile_SendAlertTypes_Global.Location = new System.Drawing.Point(11, 90);
            this.lblSettings_Notify_Mobile_SendAlertTypes_Global.Name = "lblSettings_Notify_Mobile_SendAlertTypes_Global";
            this.lblSettings_Notify_Mobile_SendAlertTypes_Global.Size = new System.Drawing.Size(111, 16);
            this.lblSettings_Notify_Mobile_SendAlertTypes_Global.TabIndex = 86;
            this.lblSettings_Notify_Mobile_SendAlertTypes_Global.Text = "Global overview";
            // lblSettings_Notify_Mobile_SendAlertTypes_UnitedStates
            this.lblSettings_Notify_Mobile_SendAlertTypes_UnitedStates.AutoSize = true;
            this.lblSettings_Notify_Mobile_SendAlertTypes_UnitedStates.BackColor = System.Drawing.Color.Transparent;
            this.lblSettings_Notify_Mobile_SendAlertTypes_UnitedStates.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSettings_Notify_Mobile_SendAlertTypes_UnitedStates.ForeColor = System.Drawing.Color.Black;
            this.lblSettings_Notify_Mobile_SendAlertTypes_UnitedStates.Location = new System.Drawing.Point(222, 90);
            this.lblSettings_Notify_Mobile_SendAlertTypes_UnitedStates.Name = "lblSettings_Notify_Mobile_SendAlertTypes_UnitedStates";
            this.lblSettings_Notify_Mobile_SendAlertTypes_UnitedStates.Size = new System.Drawing.Size(163, 16);
            this.lblSettings_Notify_Mobile_SendAlertTypes_UnitedStates.TabIndex = 87;
            this.lblSettings_Notify_Mobile_SendAlertTypes_UnitedStates.Text = "United States overview";
            // lblSettings_Notify_Mobile_SendAlertTypes_LocationsUS
            this.lblSettings_Notify_Mobile_SendAlertTypes_LocationsUS.AutoSize = true;
            this.lblSettings_Notify_Mobile_SendAlertTypes_LocationsUS.BackColor = System.Drawing.Color.Transparent;
            this.lblSettings_Notify_Mobile_SendAlertTypes_LocationsUS.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSettings_Notify_Mobile_SendAlertTypes_LocationsUS.ForeColor = System.Drawing.Color.Black;
            this.lblSettings_Notify_Mobile_SendAlertTypes_LocationsUS.Location = new System.Drawing.Point(415, 91);
            this.lblSettings_Notify_Mobile_SendAlertTypes_LocationsUS.Name = "lblSettings_Notify_Mobile_SendAlertTypes_LocationsUS";
            this.lblSettings_Notify_Mobile_SendAlertTypes_LocationsUS.Size = new System.Drawing.Size(179, 16);
            this.lblSettings_Notify_Mobile_SendAlertTypes_LocationsUS.TabIndex = 88;
            this.lblSettings_Notify_Mobile_SendAlertTypes_LocationsUS.Text = "Locations - United States";
            // numSettings_Notify_Mobile_LocationsUS_Earthquake_Minimum
            this.numSettings_Notify_Mobile_LocationsUS_Earthquake_Minimum.AutoSize = true;
            this.numSettings_Notify_Mobile_LocationsUS_Earthquake_Minimum.DecimalPlaces = 1;
            this.numSettings_Notify_Mobile_LocationsUS_Earthquake_Minimum.Font = new System.Drawing.Font("Verdana", 8f);
            this.numSettings_Notify_Mobile_LocationsUS_Earthquake_Minimum.ForeColor = System.Drawing.Color.Black;
            this.numSettings_Notify_Mobile_LocationsUS_Earthquake_Minimum.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numSettings_Notify_Mobile_LocationsUS_Earthquake_Minimum.Location = new System.Drawing.Point(561, 120);
            this.numSettings_Notify_Mobile_LocationsUS_Earthquake_Minimum.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numSettings_Notify_Mobile_LocationsUS_Earthquake_Minimum.Minimum = new decimal(new int[] { 40, 0, 0, 65536 });
            this.numSettings_Notify_Mobile_LocationsUS_Earthquake_Minimum.Name = "numSettings_Notify_Mobile_LocationsUS_Earthquake_Minimum";
            this.numSettings_Notify_Mobile_LocationsUS_Earthquake_Minimum.Size = new System.Drawing.Size(44, 20);
            this.numSettings_Notify_Mobile_LocationsUS_Earthquake_Minimum.TabIndex = 8;
            this.numSettings_Notify_Mobile_LocationsUS_Earthquake_Minimum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numSettings_Notify_Mobile_LocationsUS_Earthquake_Minimum.Value = new decimal(new int[] { 50, 0, 0, 65536 });
            this.numSettings_Notify_Mobile_LocationsUS_Earthquake_Minimum.Click += new System.EventHandler(this.numSettings_Notify_EmailMobile_ValueChanged);
            // numSettings_Notify_Mobile_Global_Earthquake_Minimum
            this.numSettings_Notify_Mobile_Global_Earthquake_Minimum.AutoSize = true;
            this.numSettings_Notify_Mobile_Global_Earthquake_Minimum.DecimalPlaces = 1;
            this.numSettings_Notify_Mobile_Global_Earthquake_Minimum.Font = new System.Drawing.Font("Verdana", 8f);
            this.numSettings_Notify_Mobile_Global_Earthquake_Minimum.ForeColor = System.Drawing.Color.Black;
            this.numSettings_Notify_Mobile_Global_Earthquake_Minimum.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numSettings_Notify_Mobile_Global_Earthquake_Minimum.Location = new System.Drawing.Point(157, 120);
            this.numSettings_Notify_Mobile_Global_Earthquake_Minimum.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numSettings_Notify_Mobile_Global_Earthquake_Minimum.Minimum = new decimal(new int[] { 60, 0, 0, 65536 });
            this.numSettings_Notify_Mobile_Global_Earthquake_Minimum.Name = "numSettings_Notify_Mobile_Global_Earthquake_Minimum";
            this.numSettings_Notify_Mobile_Global_Earthquake_Minimum.Size = new System.Drawing.Size(44, 20);
            this.numSettings_Notify_Mobile_Global_Earthquake_Minimum.TabIndex = 4;
            this.numSettings_Notify_Mobile_Global_Earthquake_Minimum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numSettings_Notify_Mobile_Global_Earthquake_Minimum.Value = new decimal(new int[] { 70, 0, 0, 65536 });
            this.numSettings_Notify_Mobile_Global_Earthquake_Minimum.Click += new System.EventHandler(this.numSettings_Notify_EmailMobile_ValueChanged);
            // lblSettings_Notify_Mobile_Carrier
            this.lblSettings_Notify_Mobile_Carrier.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSettings_Notify_Mobile_Carrier.ForeColor = System.Drawing.Color.Black;
            this.lblSettings_Notify_Mobile_Carrier.Location = new System.Drawing.Point(11, 18);
            this.lblSettings_Notify_Mobile_Carrier.Name = "lblSettings_Notify_Mobile_Carrier";
            this.lblSettings_Notify_Mobile_Carrier.Size = new System.Drawing.Size(65, 28);
            this.lblSettings_Notify_Mobile_Carrier.TabIndex = 1;
            this.lblSettings_Notify_Mobile_Carrier.Text = "Carrier";
            this.lblSettings_Notify_Mobile_Carrier.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // cboSettings_Notify_Mobile_Carrier
            this.cboSettings_Notify_Mobile_Carrier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSettings_Notify_Mobile_Carrier.Font = new System.Drawing.Font("Verdana", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cboSettings_Notify_Mobile_Carrier.Items.AddRange(new object[] { "AT&T", "Alltel", "Sprint PCS", "Sprint Nextel", "T-Mobile", "U.S. Cellular", "Verizon", "Virgin Mobile USA", "Other" });
            this.cboSettings_Notify_Mobile_Carrier.Location = new System.Drawing.Point(83, 19);
            this.cboSettings_Notify_Mobile_Carrier.Name = "cboSettings_Notify_Mobile_Carrier";
            this.cboSettings_Notify_Mobile_Carrier.Size = new System.Drawing.Size(160, 22);
            this.cboSettings_Notify_Mobile_Carrier.TabIndex = 0;
            this.cboSettings_Notify_Mobile_Carrier.SelectedIndexChanged += new System.EventHandler(this.cboSettings_Selected);
            // lblSettings_Notify_Mobile_Carrier_Validation
            this.lblSettings_Notify_Mobile_Carrier_Validation.BackColor = System.Drawing.Color.Transparent;
            this.lblSettings_Notify_Mobile_Carrier_Validation.Font = new System.Drawing.Font("Verdana", 7.25f);
            this.lblSettings_Notify_Mobile_Carrier_Validation.ForeColor = System.Drawing.Color.Firebrick;
            this.lblSettings_Notify_Mobile_Carrier_Validation.Location = new System.Drawing.Point(82, 0);
            this.lblSettings_Notify_Mobile_Carrier_Validation.Name = "lblSettings_Notify_Mobile_Carrier_Validation";
            this.lblSettings_Notify_Mobile_Carrier_Validation.Size = new System.Drawing.Size(201, 16);
            this.lblSettings_Notify_Mobile_Carrier_Validation.TabIndex = 80;
            this.lblSettings_Notify_Mobile_Carrier_Validation.Text = "<Carrier validation>";
            this.lblSettings_Notify_Mobile_Carrier_Validation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSettings_Notify_Mobile_Carrier_Validation.Visible = false;
            // lblSettings_Notify_Mobile_Number
            this.lblSettings_Notify_Mobile_Number.AutoSize = true;
            this.lblSettings_Notify_Mobile_Number.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSettings_Notify_Mobile_Number.ForeColor = System.Drawing.Color.Black;
            this.lblSettings_Notify_Mobile_Number.Location = new System.Drawing.Point(259, 23);
            this.lblSettings_Notify_Mobile_Number.Name = "lblSettings_Notify_Mobile_Number";
            this.lblSettings_Notify_Mobile_Number.Size = new System.Drawing.Size(65, 16);
            this.lblSettings_Notify_Mobile_Number.TabIndex = 0;
            this.lblSettings_Notify_Mobile_Number.Text = "Number";
            this.lblSettings_Notify_Mobile_Number.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // txtSettings_Notify_Mobile_Number
            this.txtSettings_Notify_Mobile_Number.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtSettings_Notify_Mobile_Number.Location = new System.Drawing.Point(336, 19);
            this.txtSettings_Notify_Mobile_Number.MaxLength = 10;
            this.txtSettings_Notify_Mobile_Number.Name = "txtSettings_Notify_Mobile_Number";
            this.txtSettings_Notify_Mobile_Number.Size = new System.Drawing.Size(102, 23);
            this.txtSettings_Notify_Mobile_Number.TabIndex = 1;
            this.txtSettings_Notify_Mobile_Number.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSettings_Notify_EmailMobile_KeyPress);
            this.txtSettings_Notify_Mobile_Number.Leave += new System.EventHandler(this.txtSettings_Notify_EmailMobile_Leave);
            // lblSettings_Notify_Mobile_Number_Validation
            this.lblSettings_Notify_Mobile_Number_Validation.BackColor = System.Drawing.Color.Transparent;
            this.lblSettings_Notify_Mobile_Number_Validation.Font = new System.Drawing.Font("Verdana", 7.25f);
            this.lblSettings_Notify_Mobile_Number_Validation.ForeColor = System.Drawing.Color.Firebrick;
            this.lblSettings_Notify_Mobile_Number_Validation.Location = new System.Drawing.Point(335, 0);
            this.lblSettings_Notify_Mobile_Number_Validation.Name = "lblSettings_Notify_Mobile_Number_Validation";
            this.lblSettings_Notify_Mobile_Number_Validation.Size = new System.Drawing.Size(286, 16);
            this.lblSettings_Notify_Mobile_Number_Validation.TabIndex = 81;
            this.lblSettings_Notify_Mobile_Number_Validation.Text = "<Number validation>";
            this.lblSettings_Notify_Mobile_Number_Validation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSettings_Notify_Mobile_Number_Validation.Visible = false;
            // lblSettings_Notify_Mobile_Address
            this.lblSettings_Notify_Mobile_Address.BackColor = System.Drawing.Color.LightYellow;
            this.lblSettings_Notify_Mobile_Address.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSettings_Notify_Mobile_Address.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSettings_Notify_Mobile_Address.ForeColor = System.Drawing.Color.Firebrick;
            this.lblSettings_Notify_Mobile_Address.Location = new System.Drawing.Point(443, 19);
            this.lblSettings_Notify_Mobile_Address.Name = "lblSettings_Notify_Mobile_Address";
            this.lblSettings_Notify_Mobile_Address.Size = new System.Drawing.Size(170, 23);
            this.lblSettings_Notify_Mobile_Address.TabIndex = 7;
            this.lblSettings_Notify_Mobile_Address.Text = "@SomeBigCarrier.com";
            this.lblSettings_Notify_Mobile_Address.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // chkSettings_Notify_Mobile_SupportMMS
            this.chkSettings_Notify_Mobile_SupportMMS.AutoSize = true;
            this.chkSettings_Notify_Mobile_SupportMMS.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.chkSettings_Notify_Mobile_SupportMMS.Location = new System.Drawing.Point(15, 47);
            this.chkSettings_Notify_Mobile_SupportMMS.Name = "chkSettings_Notify_Mobile_SupportMMS";
            this.chkSettings_Notify_Mobile_SupportMMS.Size = new System.Drawing.Size(15, 14);
            this.chkSettings_Notify_Mobile_SupportMMS.TabIndex = 3;
            this.chkSettings_Notify_Mobile_SupportMMS.UseVisualStyleBackColor = true;
            this.chkSettings_Notify_Mobile_SupportMMS.Click += new System.EventHandler(this.chkSettings_Notify_EmailMobile_General_Click);
            // lblSettings_Notify_Mobile_SupportMMS
            this.lblSettings_Notify_Mobile_SupportMMS.AutoSize = true;
            this.lblSettings_Notify_Mobile_SupportMMS.BackColor = System.Drawing.Color.Transparent;
            this.lblSettings_Notify_Mobile_SupportMMS.Font = new System.Drawing.Font("Verdana", 7.25f, System.Drawing.FontStyle.Bold);
            this.lblSettings_Notify_Mobile_SupportMMS.ForeColor = System.Drawing.Color.Black;
            this.lblSettings_Notify_Mobile_SupportMMS.Location = new System.Drawing.Point(31, 47);
            this.lblSettings_Notify_Mobile_SupportMMS.Name = "lblSettings_Notify_Mobile_SupportMMS";
            this.lblSettings_Notify_Mobile_SupportMMS.Size = new System.Drawing.Size(515, 12);
            this.lblSettings_Notify_Mobile_SupportMMS.TabIndex = 83;
            this.lblSettings_Notify_Mobile_SupportMMS.Text = "Device supports Multimedia Messaging Service (MMS), include alert images when avai" +
    "lable";
            this.lblSettings_Notify_Mobile_SupportMMS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // chkSettings_Notify_Mobile_Global_Earthquake
            this.chkSettings_Notify_Mobile_Global_Earthquake.AutoSize = true;
            this.chkSettings_Notify_Mobile_Global_Earthquake.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.chkSettings_Notify_Mobile_Global_Earthquake.Location = new System.Drawing.Point(14, 111);
            this.chkSettings_Notify_Mobile_Global_Earthquake.Name = "chkSettings_Notify_Mobile_Global_Earthquake";
            this.chkSettings_Notify_Mobile_Global_Earthquake.Size = new System.Drawing.Size(15, 14);
		}
	}
}
