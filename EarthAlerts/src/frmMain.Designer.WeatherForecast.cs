/*
 * Sets the position, size, fonts and click handlers of the weather alert legend, the zoom slider
 * (range 1 to 5) and the forecast panel controls.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace EarthAlerts
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Every control field must already hold an instance before this method runs, or the first
		/// assignment to it throws a NullReferenceException.
		/// </summary>
		[DebuggerNonUserCode]
		private void InitializeComponentPart16()
		{
            this.lblContent_Weather_AlertsMap_AlertColor19.Location = new System.Drawing.Point(284, 519);
            this.lblContent_Weather_AlertsMap_AlertColor19.Name = "lblContent_Weather_AlertsMap_AlertColor19";
            this.lblContent_Weather_AlertsMap_AlertColor19.Size = new System.Drawing.Size(23, 23);
            this.lblContent_Weather_AlertsMap_AlertColor19.TabIndex = 170;
            this.lblContent_Weather_AlertsMap_AlertColor19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertName19
            //
            this.lblContent_Weather_AlertsMap_AlertName19.BackColor = System.Drawing.Color.FromArgb((byte)0, (byte)0, (byte)0, (byte)0);
            this.lblContent_Weather_AlertsMap_AlertName19.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.lblContent_Weather_AlertsMap_AlertName19.Location = new System.Drawing.Point(0, 519);
            this.lblContent_Weather_AlertsMap_AlertName19.Name = "lblContent_Weather_AlertsMap_AlertName19";
            this.lblContent_Weather_AlertsMap_AlertName19.Size = new System.Drawing.Size(275, 23);
            this.lblContent_Weather_AlertsMap_AlertName19.TabIndex = 169;
            this.lblContent_Weather_AlertsMap_AlertName19.Text = "Alert Name";
            this.lblContent_Weather_AlertsMap_AlertName19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertColor18
            //
            this.lblContent_Weather_AlertsMap_AlertColor18.BackColor = System.Drawing.Color.White;
            this.lblContent_Weather_AlertsMap_AlertColor18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblContent_Weather_AlertsMap_AlertColor18.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_AlertsMap_AlertColor18.Location = new System.Drawing.Point(284, 490);
            this.lblContent_Weather_AlertsMap_AlertColor18.Name = "lblContent_Weather_AlertsMap_AlertColor18";
            this.lblContent_Weather_AlertsMap_AlertColor18.Size = new System.Drawing.Size(23, 23);
            this.lblContent_Weather_AlertsMap_AlertColor18.TabIndex = 168;
            this.lblContent_Weather_AlertsMap_AlertColor18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertName18
            //
            this.lblContent_Weather_AlertsMap_AlertName18.BackColor = System.Drawing.Color.FromArgb((byte)0, (byte)0, (byte)0, (byte)0);
            this.lblContent_Weather_AlertsMap_AlertName18.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.lblContent_Weather_AlertsMap_AlertName18.Location = new System.Drawing.Point(0, 490);
            this.lblContent_Weather_AlertsMap_AlertName18.Name = "lblContent_Weather_AlertsMap_AlertName18";
            this.lblContent_Weather_AlertsMap_AlertName18.Size = new System.Drawing.Size(275, 23);
            this.lblContent_Weather_AlertsMap_AlertName18.TabIndex = 167;
            this.lblContent_Weather_AlertsMap_AlertName18.Text = "Alert Name";
            this.lblContent_Weather_AlertsMap_AlertName18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertColor17
            //
            this.lblContent_Weather_AlertsMap_AlertColor17.BackColor = System.Drawing.Color.White;
            this.lblContent_Weather_AlertsMap_AlertColor17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblContent_Weather_AlertsMap_AlertColor17.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_AlertsMap_AlertColor17.Location = new System.Drawing.Point(284, 462);
            this.lblContent_Weather_AlertsMap_AlertColor17.Name = "lblContent_Weather_AlertsMap_AlertColor17";
            this.lblContent_Weather_AlertsMap_AlertColor17.Size = new System.Drawing.Size(23, 23);
            this.lblContent_Weather_AlertsMap_AlertColor17.TabIndex = 166;
            this.lblContent_Weather_AlertsMap_AlertColor17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertName17
            //
            this.lblContent_Weather_AlertsMap_AlertName17.BackColor = System.Drawing.Color.FromArgb((byte)0, (byte)0, (byte)0, (byte)0);
            this.lblContent_Weather_AlertsMap_AlertName17.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.lblContent_Weather_AlertsMap_AlertName17.Location = new System.Drawing.Point(0, 462);
            this.lblContent_Weather_AlertsMap_AlertName17.Name = "lblContent_Weather_AlertsMap_AlertName17";
            this.lblContent_Weather_AlertsMap_AlertName17.Size = new System.Drawing.Size(275, 23);
            this.lblContent_Weather_AlertsMap_AlertName17.TabIndex = 165;
            this.lblContent_Weather_AlertsMap_AlertName17.Text = "Alert Name";
            this.lblContent_Weather_AlertsMap_AlertName17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertColor16
            //
            this.lblContent_Weather_AlertsMap_AlertColor16.BackColor = System.Drawing.Color.White;
            this.lblContent_Weather_AlertsMap_AlertColor16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblContent_Weather_AlertsMap_AlertColor16.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_AlertsMap_AlertColor16.Location = new System.Drawing.Point(284, 433);
            this.lblContent_Weather_AlertsMap_AlertColor16.Name = "lblContent_Weather_AlertsMap_AlertColor16";
            this.lblContent_Weather_AlertsMap_AlertColor16.Size = new System.Drawing.Size(23, 23);
            this.lblContent_Weather_AlertsMap_AlertColor16.TabIndex = 164;
            this.lblContent_Weather_AlertsMap_AlertColor16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertName16
            //
            this.lblContent_Weather_AlertsMap_AlertName16.BackColor = System.Drawing.Color.FromArgb((byte)0, (byte)0, (byte)0, (byte)0);
            this.lblContent_Weather_AlertsMap_AlertName16.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.lblContent_Weather_AlertsMap_AlertName16.Location = new System.Drawing.Point(0, 433);
            this.lblContent_Weather_AlertsMap_AlertName16.Name = "lblContent_Weather_AlertsMap_AlertName16";
            this.lblContent_Weather_AlertsMap_AlertName16.Size = new System.Drawing.Size(275, 23);
            this.lblContent_Weather_AlertsMap_AlertName16.TabIndex = 163;
            this.lblContent_Weather_AlertsMap_AlertName16.Text = "Alert Name";
            this.lblContent_Weather_AlertsMap_AlertName16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertColor15
            //
            this.lblContent_Weather_AlertsMap_AlertColor15.BackColor = System.Drawing.Color.White;
            this.lblContent_Weather_AlertsMap_AlertColor15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblContent_Weather_AlertsMap_AlertColor15.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_AlertsMap_AlertColor15.Location = new System.Drawing.Point(284, 404);
            this.lblContent_Weather_AlertsMap_AlertColor15.Name = "lblContent_Weather_AlertsMap_AlertColor15";
            this.lblContent_Weather_AlertsMap_AlertColor15.Size = new System.Drawing.Size(23, 23);
            this.lblContent_Weather_AlertsMap_AlertColor15.TabIndex = 162;
            this.lblContent_Weather_AlertsMap_AlertColor15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertName15
            //
            this.lblContent_Weather_AlertsMap_AlertName15.BackColor = System.Drawing.Color.FromArgb((byte)0, (byte)0, (byte)0, (byte)0);
            this.lblContent_Weather_AlertsMap_AlertName15.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.lblContent_Weather_AlertsMap_AlertName15.Location = new System.Drawing.Point(0, 404);
            this.lblContent_Weather_AlertsMap_AlertName15.Name = "lblContent_Weather_AlertsMap_AlertName15";
            this.lblContent_Weather_AlertsMap_AlertName15.Size = new System.Drawing.Size(275, 23);
            this.lblContent_Weather_AlertsMap_AlertName15.TabIndex = 161;
            this.lblContent_Weather_AlertsMap_AlertName15.Text = "Alert Name";
            this.lblContent_Weather_AlertsMap_AlertName15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertColor14
            //
            this.lblContent_Weather_AlertsMap_AlertColor14.BackColor = System.Drawing.Color.White;
            this.lblContent_Weather_AlertsMap_AlertColor14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblContent_Weather_AlertsMap_AlertColor14.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_AlertsMap_AlertColor14.Location = new System.Drawing.Point(284, 375);
            this.lblContent_Weather_AlertsMap_AlertColor14.Name = "lblContent_Weather_AlertsMap_AlertColor14";
            this.lblContent_Weather_AlertsMap_AlertColor14.Size = new System.Drawing.Size(23, 23);
            this.lblContent_Weather_AlertsMap_AlertColor14.TabIndex = 160;
            this.lblContent_Weather_AlertsMap_AlertColor14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertName14
            //
            this.lblContent_Weather_AlertsMap_AlertName14.BackColor = System.Drawing.Color.FromArgb((byte)0, (byte)0, (byte)0, (byte)0);
            this.lblContent_Weather_AlertsMap_AlertName14.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.lblContent_Weather_AlertsMap_AlertName14.Location = new System.Drawing.Point(0, 375);
            this.lblContent_Weather_AlertsMap_AlertName14.Name = "lblContent_Weather_AlertsMap_AlertName14";
            this.lblContent_Weather_AlertsMap_AlertName14.Size = new System.Drawing.Size(275, 23);
            this.lblContent_Weather_AlertsMap_AlertName14.TabIndex = 159;
            this.lblContent_Weather_AlertsMap_AlertName14.Text = "Alert Name";
            this.lblContent_Weather_AlertsMap_AlertName14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertColor13
            //
            this.lblContent_Weather_AlertsMap_AlertColor13.BackColor = System.Drawing.Color.White;
            this.lblContent_Weather_AlertsMap_AlertColor13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblContent_Weather_AlertsMap_AlertColor13.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_AlertsMap_AlertColor13.Location = new System.Drawing.Point(284, 346);
            this.lblContent_Weather_AlertsMap_AlertColor13.Name = "lblContent_Weather_AlertsMap_AlertColor13";
            this.lblContent_Weather_AlertsMap_AlertColor13.Size = new System.Drawing.Size(23, 23);
            this.lblContent_Weather_AlertsMap_AlertColor13.TabIndex = 158;
            this.lblContent_Weather_AlertsMap_AlertColor13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertName13
            //
            this.lblContent_Weather_AlertsMap_AlertName13.BackColor = System.Drawing.Color.FromArgb((byte)0, (byte)0, (byte)0, (byte)0);
            this.lblContent_Weather_AlertsMap_AlertName13.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.lblContent_Weather_AlertsMap_AlertName13.Location = new System.Drawing.Point(0, 346);
            this.lblContent_Weather_AlertsMap_AlertName13.Name = "lblContent_Weather_AlertsMap_AlertName13";
            this.lblContent_Weather_AlertsMap_AlertName13.Size = new System.Drawing.Size(275, 23);
            this.lblContent_Weather_AlertsMap_AlertName13.TabIndex = 157;
            this.lblContent_Weather_AlertsMap_AlertName13.Text = "Alert Name";
            this.lblContent_Weather_AlertsMap_AlertName13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertColor12
            //
            this.lblContent_Weather_AlertsMap_AlertColor12.BackColor = System.Drawing.Color.White;
            this.lblContent_Weather_AlertsMap_AlertColor12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblContent_Weather_AlertsMap_AlertColor12.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_AlertsMap_AlertColor12.Location = new System.Drawing.Point(284, 317);
            this.lblContent_Weather_AlertsMap_AlertColor12.Name = "lblContent_Weather_AlertsMap_AlertColor12";
            this.lblContent_Weather_AlertsMap_AlertColor12.Size = new System.Drawing.Size(23, 23);
            this.lblContent_Weather_AlertsMap_AlertColor12.TabIndex = 156;
            this.lblContent_Weather_AlertsMap_AlertColor12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertName12
            //
            this.lblContent_Weather_AlertsMap_AlertName12.BackColor = System.Drawing.Color.FromArgb((byte)0, (byte)0, (byte)0, (byte)0);
            this.lblContent_Weather_AlertsMap_AlertName12.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.lblContent_Weather_AlertsMap_AlertName12.Location = new System.Drawing.Point(0, 317);
            this.lblContent_Weather_AlertsMap_AlertName12.Name = "lblContent_Weather_AlertsMap_AlertName12";
            this.lblContent_Weather_AlertsMap_AlertName12.Size = new System.Drawing.Size(275, 23);
            this.lblContent_Weather_AlertsMap_AlertName12.TabIndex = 155;
            this.lblContent_Weather_AlertsMap_AlertName12.Text = "Alert Name";
            this.lblContent_Weather_AlertsMap_AlertName12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertColor11
            //
            this.lblContent_Weather_AlertsMap_AlertColor11.BackColor = System.Drawing.Color.White;
            this.lblContent_Weather_AlertsMap_AlertColor11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblContent_Weather_AlertsMap_AlertColor11.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_AlertsMap_AlertColor11.Location = new System.Drawing.Point(284, 288);
            this.lblContent_Weather_AlertsMap_AlertColor11.Name = "lblContent_Weather_AlertsMap_AlertColor11";
            this.lblContent_Weather_AlertsMap_AlertColor11.Size = new System.Drawing.Size(23, 23);
            this.lblContent_Weather_AlertsMap_AlertColor11.TabIndex = 154;
            this.lblContent_Weather_AlertsMap_AlertColor11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertName11
            //
            this.lblContent_Weather_AlertsMap_AlertName11.BackColor = System.Drawing.Color.FromArgb((byte)0, (byte)0, (byte)0, (byte)0);
            this.lblContent_Weather_AlertsMap_AlertName11.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.lblContent_Weather_AlertsMap_AlertName11.Location = new System.Drawing.Point(0, 288);
            this.lblContent_Weather_AlertsMap_AlertName11.Name = "lblContent_Weather_AlertsMap_AlertName11";
            this.lblContent_Weather_AlertsMap_AlertName11.Size = new System.Drawing.Size(275, 23);
            this.lblContent_Weather_AlertsMap_AlertName11.TabIndex = 153;
            this.lblContent_Weather_AlertsMap_AlertName11.Text = "Alert Name";
            this.lblContent_Weather_AlertsMap_AlertName11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertColor10
            //
            this.lblContent_Weather_AlertsMap_AlertColor10.BackColor = System.Drawing.Color.White;
            this.lblContent_Weather_AlertsMap_AlertColor10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblContent_Weather_AlertsMap_AlertColor10.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_AlertsMap_AlertColor10.Location = new System.Drawing.Point(284, 260);
            this.lblContent_Weather_AlertsMap_AlertColor10.Name = "lblContent_Weather_AlertsMap_AlertColor10";
            this.lblContent_Weather_AlertsMap_AlertColor10.Size = new System.Drawing.Size(23, 23);
            this.lblContent_Weather_AlertsMap_AlertColor10.TabIndex = 152;
            this.lblContent_Weather_AlertsMap_AlertColor10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertName10
            //
            this.lblContent_Weather_AlertsMap_AlertName10.BackColor = System.Drawing.Color.FromArgb((byte)0, (byte)0, (byte)0, (byte)0);
            this.lblContent_Weather_AlertsMap_AlertName10.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.lblContent_Weather_AlertsMap_AlertName10.Location = new System.Drawing.Point(0, 260);
            this.lblContent_Weather_AlertsMap_AlertName10.Name = "lblContent_Weather_AlertsMap_AlertName10";
            this.lblContent_Weather_AlertsMap_AlertName10.Size = new System.Drawing.Size(275, 23);
            this.lblContent_Weather_AlertsMap_AlertName10.TabIndex = 151;
            this.lblContent_Weather_AlertsMap_AlertName10.Text = "Alert Name";
            this.lblContent_Weather_AlertsMap_AlertName10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertColor9
            //
            this.lblContent_Weather_AlertsMap_AlertColor9.BackColor = System.Drawing.Color.White;
            this.lblContent_Weather_AlertsMap_AlertColor9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblContent_Weather_AlertsMap_AlertColor9.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_AlertsMap_AlertColor9.Location = new System.Drawing.Point(284, 231);
            this.lblContent_Weather_AlertsMap_AlertColor9.Name = "lblContent_Weather_AlertsMap_AlertColor9";
            this.lblContent_Weather_AlertsMap_AlertColor9.Size = new System.Drawing.Size(23, 23);
            this.lblContent_Weather_AlertsMap_AlertColor9.TabIndex = 150;
            this.lblContent_Weather_AlertsMap_AlertColor9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertName9
            //
            this.lblContent_Weather_AlertsMap_AlertName9.BackColor = System.Drawing.Color.FromArgb((byte)0, (byte)0, (byte)0, (byte)0);
            this.lblContent_Weather_AlertsMap_AlertName9.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.lblContent_Weather_AlertsMap_AlertName9.Location = new System.Drawing.Point(0, 231);
            this.lblContent_Weather_AlertsMap_AlertName9.Name = "lblContent_Weather_AlertsMap_AlertName9";
            this.lblContent_Weather_AlertsMap_AlertName9.Size = new System.Drawing.Size(275, 23);
            this.lblContent_Weather_AlertsMap_AlertName9.TabIndex = 149;
            this.lblContent_Weather_AlertsMap_AlertName9.Text = "Alert Name";
            this.lblContent_Weather_AlertsMap_AlertName9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertColor8
            //
            this.lblContent_Weather_AlertsMap_AlertColor8.BackColor = System.Drawing.Color.White;
            this.lblContent_Weather_AlertsMap_AlertColor8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblContent_Weather_AlertsMap_AlertColor8.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_AlertsMap_AlertColor8.Location = new System.Drawing.Point(284, 202);
            this.lblContent_Weather_AlertsMap_AlertColor8.Name = "lblContent_Weather_AlertsMap_AlertColor8";
            this.lblContent_Weather_AlertsMap_AlertColor8.Size = new System.Drawing.Size(23, 23);
            this.lblContent_Weather_AlertsMap_AlertColor8.TabIndex = 148;
            this.lblContent_Weather_AlertsMap_AlertColor8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertName8
            //
            this.lblContent_Weather_AlertsMap_AlertName8.BackColor = System.Drawing.Color.FromArgb((byte)0, (byte)0, (byte)0, (byte)0);
            this.lblContent_Weather_AlertsMap_AlertName8.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.lblContent_Weather_AlertsMap_AlertName8.Location = new System.Drawing.Point(0, 202);
            this.lblContent_Weather_AlertsMap_AlertName8.Name = "lblContent_Weather_AlertsMap_AlertName8";
            this.lblContent_Weather_AlertsMap_AlertName8.Size = new System.Drawing.Size(275, 23);
            this.lblContent_Weather_AlertsMap_AlertName8.TabIndex = 147;
            this.lblContent_Weather_AlertsMap_AlertName8.Text = "Alert Name";
            this.lblContent_Weather_AlertsMap_AlertName8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertColor7
            //
            this.lblContent_Weather_AlertsMap_AlertColor7.BackColor = System.Drawing.Color.White;
            this.lblContent_Weather_AlertsMap_AlertColor7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblContent_Weather_AlertsMap_AlertColor7.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_AlertsMap_AlertColor7.Location = new System.Drawing.Point(284, 173);
            this.lblContent_Weather_AlertsMap_AlertColor7.Name = "lblContent_Weather_AlertsMap_AlertColor7";
            this.lblContent_Weather_AlertsMap_AlertColor7.Size = new System.Drawing.Size(23, 23);
            this.lblContent_Weather_AlertsMap_AlertColor7.TabIndex = 146;
            this.lblContent_Weather_AlertsMap_AlertColor7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertName7
            //
            this.lblContent_Weather_AlertsMap_AlertName7.BackColor = System.Drawing.Color.FromArgb((byte)0, (byte)0, (byte)0, (byte)0);
            this.lblContent_Weather_AlertsMap_AlertName7.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.lblContent_Weather_AlertsMap_AlertName7.Location = new System.Drawing.Point(0, 173);
            this.lblContent_Weather_AlertsMap_AlertName7.Name = "lblContent_Weather_AlertsMap_AlertName7";
            this.lblContent_Weather_AlertsMap_AlertName7.Size = new System.Drawing.Size(275, 23);
            this.lblContent_Weather_AlertsMap_AlertName7.TabIndex = 145;
            this.lblContent_Weather_AlertsMap_AlertName7.Text = "Alert Name";
            this.lblContent_Weather_AlertsMap_AlertName7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertColor6
            //
            this.lblContent_Weather_AlertsMap_AlertColor6.BackColor = System.Drawing.Color.White;
            this.lblContent_Weather_AlertsMap_AlertColor6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblContent_Weather_AlertsMap_AlertColor6.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_AlertsMap_AlertColor6.Location = new System.Drawing.Point(284, 144);
            this.lblContent_Weather_AlertsMap_AlertColor6.Name = "lblContent_Weather_AlertsMap_AlertColor6";
            this.lblContent_Weather_AlertsMap_AlertColor6.Size = new System.Drawing.Size(23, 23);
            this.lblContent_Weather_AlertsMap_AlertColor6.TabIndex = 144;
            this.lblContent_Weather_AlertsMap_AlertColor6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertName6
            //
            this.lblContent_Weather_AlertsMap_AlertName6.BackColor = System.Drawing.Color.FromArgb((byte)0, (byte)0, (byte)0, (byte)0);
            this.lblContent_Weather_AlertsMap_AlertName6.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.lblContent_Weather_AlertsMap_AlertName6.Location = new System.Drawing.Point(0, 144);
            this.lblContent_Weather_AlertsMap_AlertName6.Name = "lblContent_Weather_AlertsMap_AlertName6";
            this.lblContent_Weather_AlertsMap_AlertName6.Size = new System.Drawing.Size(275, 23);
            this.lblContent_Weather_AlertsMap_AlertName6.TabIndex = 143;
            this.lblContent_Weather_AlertsMap_AlertName6.Text = "Alert Name";
            this.lblContent_Weather_AlertsMap_AlertName6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertColor5
            //
            this.lblContent_Weather_AlertsMap_AlertColor5.BackColor = System.Drawing.Color.White;
            this.lblContent_Weather_AlertsMap_AlertColor5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblContent_Weather_AlertsMap_AlertColor5.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_AlertsMap_AlertColor5.Location = new System.Drawing.Point(284, 115);
            this.lblContent_Weather_AlertsMap_AlertColor5.Name = "lblContent_Weather_AlertsMap_AlertColor5";
            this.lblContent_Weather_AlertsMap_AlertColor5.Size = new System.Drawing.Size(23, 23);
            this.lblContent_Weather_AlertsMap_AlertColor5.TabIndex = 142;
            this.lblContent_Weather_AlertsMap_AlertColor5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertName5
            //
            this.lblContent_Weather_AlertsMap_AlertName5.BackColor = System.Drawing.Color.FromArgb((byte)0, (byte)0, (byte)0, (byte)0);
            this.lblContent_Weather_AlertsMap_AlertName5.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.lblContent_Weather_AlertsMap_AlertName5.Location = new System.Drawing.Point(0, 115);
            this.lblContent_Weather_AlertsMap_AlertName5.Name = "lblContent_Weather_AlertsMap_AlertName5";
            this.lblContent_Weather_AlertsMap_AlertName5.Size = new System.Drawing.Size(275, 23);
            this.lblContent_Weather_AlertsMap_AlertName5.TabIndex = 141;
            this.lblContent_Weather_AlertsMap_AlertName5.Text = "Alert Name";
            this.lblContent_Weather_AlertsMap_AlertName5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertColor4
            //
            this.lblContent_Weather_AlertsMap_AlertColor4.BackColor = System.Drawing.Color.White;
            this.lblContent_Weather_AlertsMap_AlertColor4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblContent_Weather_AlertsMap_AlertColor4.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_AlertsMap_AlertColor4.Location = new System.Drawing.Point(284, 87);
            this.lblContent_Weather_AlertsMap_AlertColor4.Name = "lblContent_Weather_AlertsMap_AlertColor4";
            this.lblContent_Weather_AlertsMap_AlertColor4.Size = new System.Drawing.Size(23, 23);
            this.lblContent_Weather_AlertsMap_AlertColor4.TabIndex = 140;
            this.lblContent_Weather_AlertsMap_AlertColor4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertName4
            //
            this.lblContent_Weather_AlertsMap_AlertName4.BackColor = System.Drawing.Color.FromArgb((byte)0, (byte)0, (byte)0, (byte)0);
            this.lblContent_Weather_AlertsMap_AlertName4.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.lblContent_Weather_AlertsMap_AlertName4.Location = new System.Drawing.Point(0, 87);
            this.lblContent_Weather_AlertsMap_AlertName4.Name = "lblContent_Weather_AlertsMap_AlertName4";
            this.lblContent_Weather_AlertsMap_AlertName4.Size = new System.Drawing.Size(275, 23);
            this.lblContent_Weather_AlertsMap_AlertName4.TabIndex = 139;
            this.lblContent_Weather_AlertsMap_AlertName4.Text = "Alert Name";
            this.lblContent_Weather_AlertsMap_AlertName4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertColor3
            //
            this.lblContent_Weather_AlertsMap_AlertColor3.BackColor = System.Drawing.Color.White;
            this.lblContent_Weather_AlertsMap_AlertColor3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblContent_Weather_AlertsMap_AlertColor3.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_AlertsMap_AlertColor3.Location = new System.Drawing.Point(284, 58);
            this.lblContent_Weather_AlertsMap_AlertColor3.Name = "lblContent_Weather_AlertsMap_AlertColor3";
            this.lblContent_Weather_AlertsMap_AlertColor3.Size = new System.Drawing.Size(23, 23);
            this.lblContent_Weather_AlertsMap_AlertColor3.TabIndex = 138;
            this.lblContent_Weather_AlertsMap_AlertColor3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertName3
            //
            this.lblContent_Weather_AlertsMap_AlertName3.BackColor = System.Drawing.Color.FromArgb((byte)0, (byte)0, (byte)0, (byte)0);
            this.lblContent_Weather_AlertsMap_AlertName3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.lblContent_Weather_AlertsMap_AlertName3.Location = new System.Drawing.Point(0, 58);
            this.lblContent_Weather_AlertsMap_AlertName3.Name = "lblContent_Weather_AlertsMap_AlertName3";
            this.lblContent_Weather_AlertsMap_AlertName3.Size = new System.Drawing.Size(275, 23);
            this.lblContent_Weather_AlertsMap_AlertName3.TabIndex = 137;
            this.lblContent_Weather_AlertsMap_AlertName3.Text = "Alert Name";
            this.lblContent_Weather_AlertsMap_AlertName3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertColor2
            //
            this.lblContent_Weather_AlertsMap_AlertColor2.BackColor = System.Drawing.Color.White;
            this.lblContent_Weather_AlertsMap_AlertColor2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblContent_Weather_AlertsMap_AlertColor2.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_AlertsMap_AlertColor2.Location = new System.Drawing.Point(284, 29);
            this.lblContent_Weather_AlertsMap_AlertColor2.Name = "lblContent_Weather_AlertsMap_AlertColor2";
            this.lblContent_Weather_AlertsMap_AlertColor2.Size = new System.Drawing.Size(23, 23);
            this.lblContent_Weather_AlertsMap_AlertColor2.TabIndex = 136;
            this.lblContent_Weather_AlertsMap_AlertColor2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertName2
            //
            this.lblContent_Weather_AlertsMap_AlertName2.BackColor = System.Drawing.Color.FromArgb((byte)0, (byte)0, (byte)0, (byte)0);
            this.lblContent_Weather_AlertsMap_AlertName2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.lblContent_Weather_AlertsMap_AlertName2.Location = new System.Drawing.Point(0, 29);
            this.lblContent_Weather_AlertsMap_AlertName2.Name = "lblContent_Weather_AlertsMap_AlertName2";
            this.lblContent_Weather_AlertsMap_AlertName2.Size = new System.Drawing.Size(275, 23);
            this.lblContent_Weather_AlertsMap_AlertName2.TabIndex = 135;
            this.lblContent_Weather_AlertsMap_AlertName2.Text = "Alert Name";
            this.lblContent_Weather_AlertsMap_AlertName2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertColor1
            //
            this.lblContent_Weather_AlertsMap_AlertColor1.BackColor = System.Drawing.Color.White;
            this.lblContent_Weather_AlertsMap_AlertColor1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblContent_Weather_AlertsMap_AlertColor1.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_AlertsMap_AlertColor1.Location = new System.Drawing.Point(284, 0);
            this.lblContent_Weather_AlertsMap_AlertColor1.Name = "lblContent_Weather_AlertsMap_AlertColor1";
            this.lblContent_Weather_AlertsMap_AlertColor1.Size = new System.Drawing.Size(23, 23);
            this.lblContent_Weather_AlertsMap_AlertColor1.TabIndex = 134;
            this.lblContent_Weather_AlertsMap_AlertColor1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_AlertName1
            //
            this.lblContent_Weather_AlertsMap_AlertName1.BackColor = System.Drawing.Color.FromArgb((byte)0, (byte)0, (byte)0, (byte)0);
            this.lblContent_Weather_AlertsMap_AlertName1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.lblContent_Weather_AlertsMap_AlertName1.Location = new System.Drawing.Point(3, 0);
            this.lblContent_Weather_AlertsMap_AlertName1.Name = "lblContent_Weather_AlertsMap_AlertName1";
            this.lblContent_Weather_AlertsMap_AlertName1.Size = new System.Drawing.Size(275, 23);
            this.lblContent_Weather_AlertsMap_AlertName1.TabIndex = 133;
            this.lblContent_Weather_AlertsMap_AlertName1.Text = "Alert Name";
            this.lblContent_Weather_AlertsMap_AlertName1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_AlertsMap_NoAlerts
            //
            this.lblContent_Weather_AlertsMap_NoAlerts.BackColor = System.Drawing.Color.FromArgb((byte)0, (byte)0, (byte)0, (byte)0);
            this.lblContent_Weather_AlertsMap_NoAlerts.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblContent_Weather_AlertsMap_NoAlerts.Location = new System.Drawing.Point(8, 85);
            this.lblContent_Weather_AlertsMap_NoAlerts.Name = "lblContent_Weather_AlertsMap_NoAlerts";
            this.lblContent_Weather_AlertsMap_NoAlerts.Size = new System.Drawing.Size(300, 90);
            this.lblContent_Weather_AlertsMap_NoAlerts.TabIndex = 132;
            this.lblContent_Weather_AlertsMap_NoAlerts.Text = "No active National Weather Service statements, advisories, watches or warnings";
            this.lblContent_Weather_AlertsMap_NoAlerts.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblContent_Weather_AlertsMap_NoAlerts.Visible = false;
            //
            //linkContent_Weather_RadarSatellite_ImageType_Toggle
            //
            this.linkContent_Weather_RadarSatellite_ImageType_Toggle.DisabledLinkColor = System.Drawing.Color.DarkGray;
            this.linkContent_Weather_RadarSatellite_ImageType_Toggle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.linkContent_Weather_RadarSatellite_ImageType_Toggle.ForeColor = System.Drawing.Color.DimGray;
            this.linkContent_Weather_RadarSatellite_ImageType_Toggle.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
            this.linkContent_Weather_RadarSatellite_ImageType_Toggle.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkContent_Weather_RadarSatellite_ImageType_Toggle.Location = new System.Drawing.Point(900, 900);
            this.linkContent_Weather_RadarSatellite_ImageType_Toggle.Name = "linkContent_Weather_RadarSatellite_ImageType_Toggle";
            this.linkContent_Weather_RadarSatellite_ImageType_Toggle.Size = new System.Drawing.Size(695, 18);
            this.linkContent_Weather_RadarSatellite_ImageType_Toggle.TabIndex = 152;
            this.linkContent_Weather_RadarSatellite_ImageType_Toggle.TabStop = true;
            this.linkContent_Weather_RadarSatellite_ImageType_Toggle.Tag = "";
            this.linkContent_Weather_RadarSatellite_ImageType_Toggle.Text = "Start Loop";
            this.linkContent_Weather_RadarSatellite_ImageType_Toggle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkContent_Weather_RadarSatellite_ImageType_Toggle.UseCompatibleTextRendering = true;
            this.linkContent_Weather_RadarSatellite_ImageType_Toggle.Visible = false;
            this.linkContent_Weather_RadarSatellite_ImageType_Toggle.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_Weather_RadarSatellite_ImageType_Toggle_Click);
            //
            //pnlContent_Weather_ZoomLevel
            //
            this.pnlContent_Weather_ZoomLevel.Controls.Add(this.linkContent_Location_Weather_ZoomLevel_Increase);
            this.pnlContent_Weather_ZoomLevel.Controls.Add(this.linkContent_Location_Weather_ZoomLevel_Decrease);
            this.pnlContent_Weather_ZoomLevel.Controls.Add(this.lblContent_Weather_ZoomLevel_Title);
            this.pnlContent_Weather_ZoomLevel.Controls.Add(this.trackbarContent_Weather_ZoomLevel);
            this.pnlContent_Weather_ZoomLevel.Location = new System.Drawing.Point(900, 900);
            this.pnlContent_Weather_ZoomLevel.Name = "pnlContent_Weather_ZoomLevel";
            this.pnlContent_Weather_ZoomLevel.Size = new System.Drawing.Size(50, 226);
            this.pnlContent_Weather_ZoomLevel.TabIndex = 150;
            this.pnlContent_Weather_ZoomLevel.Visible = false;
            //
            //linkContent_Location_Weather_ZoomLevel_Increase
            //
            this.linkContent_Location_Weather_ZoomLevel_Increase.DisabledLinkColor = System.Drawing.Color.DarkGray;
            this.linkContent_Location_Weather_ZoomLevel_Increase.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.linkContent_Location_Weather_ZoomLevel_Increase.ForeColor = System.Drawing.Color.DimGray;
            this.linkContent_Location_Weather_ZoomLevel_Increase.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
            this.linkContent_Location_Weather_ZoomLevel_Increase.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkContent_Location_Weather_ZoomLevel_Increase.Location = new System.Drawing.Point(2, 35);
            this.linkContent_Location_Weather_ZoomLevel_Increase.Name = "linkContent_Location_Weather_ZoomLevel_Increase";
            this.linkContent_Location_Weather_ZoomLevel_Increase.Size = new System.Drawing.Size(52, 25);
            this.linkContent_Location_Weather_ZoomLevel_Increase.TabIndex = 138;
            this.linkContent_Location_Weather_ZoomLevel_Increase.TabStop = true;
            this.linkContent_Location_Weather_ZoomLevel_Increase.Tag = "";
            this.linkContent_Location_Weather_ZoomLevel_Increase.Text = "+";
            this.linkContent_Location_Weather_ZoomLevel_Increase.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkContent_Location_Weather_ZoomLevel_Increase.UseCompatibleTextRendering = true;
            this.linkContent_Location_Weather_ZoomLevel_Increase.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_Location_Weather_Image_ZoomLevel_Click);
            //
            //linkContent_Location_Weather_ZoomLevel_Decrease
            //
            this.linkContent_Location_Weather_ZoomLevel_Decrease.DisabledLinkColor = System.Drawing.Color.DarkGray;
            this.linkContent_Location_Weather_ZoomLevel_Decrease.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.linkContent_Location_Weather_ZoomLevel_Decrease.ForeColor = System.Drawing.Color.DimGray;
            this.linkContent_Location_Weather_ZoomLevel_Decrease.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
            this.linkContent_Location_Weather_ZoomLevel_Decrease.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkContent_Location_Weather_ZoomLevel_Decrease.Location = new System.Drawing.Point(1, 200);
            this.linkContent_Location_Weather_ZoomLevel_Decrease.Name = "linkContent_Location_Weather_ZoomLevel_Decrease";
            this.linkContent_Location_Weather_ZoomLevel_Decrease.Size = new System.Drawing.Size(52, 23);
            this.linkContent_Location_Weather_ZoomLevel_Decrease.TabIndex = 137;
            this.linkContent_Location_Weather_ZoomLevel_Decrease.TabStop = true;
            this.linkContent_Location_Weather_ZoomLevel_Decrease.Tag = "";
            this.linkContent_Location_Weather_ZoomLevel_Decrease.Text = "-";
            this.linkContent_Location_Weather_ZoomLevel_Decrease.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkContent_Location_Weather_ZoomLevel_Decrease.UseCompatibleTextRendering = true;
            this.linkContent_Location_Weather_ZoomLevel_Decrease.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_Location_Weather_Image_ZoomLevel_Click);
            //
            //lblContent_Weather_ZoomLevel_Title
            //
            this.lblContent_Weather_ZoomLevel_Title.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_ZoomLevel_Title.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_ZoomLevel_Title.ForeColor = System.Drawing.Color.Black;
            this.lblContent_Weather_ZoomLevel_Title.Location = new System.Drawing.Point(1, 0);
            this.lblContent_Weather_ZoomLevel_Title.Name = "lblContent_Weather_ZoomLevel_Title";
            this.lblContent_Weather_ZoomLevel_Title.Size = new System.Drawing.Size(52, 36);
            this.lblContent_Weather_ZoomLevel_Title.TabIndex = 136;
            this.lblContent_Weather_ZoomLevel_Title.Text = "Zoom Level";
            this.lblContent_Weather_ZoomLevel_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //trackbarContent_Weather_ZoomLevel
            //
            this.trackbarContent_Weather_ZoomLevel.BackColor = System.Drawing.Color.LightGray;
            this.trackbarContent_Weather_ZoomLevel.LargeChange = 1;
            this.trackbarContent_Weather_ZoomLevel.Location = new System.Drawing.Point(6, 63);
            this.trackbarContent_Weather_ZoomLevel.Maximum = 5;
            this.trackbarContent_Weather_ZoomLevel.Minimum = 1;
            this.trackbarContent_Weather_ZoomLevel.Name = "trackbarContent_Weather_ZoomLevel";
            this.trackbarContent_Weather_ZoomLevel.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackbarContent_Weather_ZoomLevel.Size = new System.Drawing.Size(45, 136);
            this.trackbarContent_Weather_ZoomLevel.TabIndex = 135;
            this.trackbarContent_Weather_ZoomLevel.Value = 3;
            this.trackbarContent_Weather_ZoomLevel.Scroll += new System.EventHandler(this.trackbarContent_Weather_ZoomLevel_Scroll);
            //
            //lblContent_InformationLine2
            //
            this.lblContent_InformationLine2.BackColor = System.Drawing.Color.LightYellow;
            this.lblContent_InformationLine2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblContent_InformationLine2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_InformationLine2.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblContent_InformationLine2.Location = new System.Drawing.Point(900, 900);
            this.lblContent_InformationLine2.Name = "lblContent_InformationLine2";
            this.lblContent_InformationLine2.Size = new System.Drawing.Size(239, 23);
            this.lblContent_InformationLine2.TabIndex = 149;
            this.lblContent_InformationLine2.Text = "<LATITUDE>, <LONGITUDE>";
            this.lblContent_InformationLine2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblContent_InformationLine2.Visible = false;
            //
            //lblContent_InformationLine1
            //
            this.lblContent_InformationLine1.BackColor = System.Drawing.Color.LightYellow;
            this.lblContent_InformationLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblContent_InformationLine1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_InformationLine1.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblContent_InformationLine1.Location = new System.Drawing.Point(900, 900);
            this.lblContent_InformationLine1.Name = "lblContent_InformationLine1";
            this.lblContent_InformationLine1.Size = new System.Drawing.Size(239, 23);
            this.lblContent_InformationLine1.TabIndex = 148;
            this.lblContent_InformationLine1.Text = "<LATITUDE>, <LONGITUDE>";
            this.lblContent_InformationLine1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblContent_InformationLine1.Visible = false;
            //
            //pnlContent_Weather_LocalForecast
            //
            this.pnlContent_Weather_LocalForecast.BackColor = System.Drawing.Color.Transparent;
            this.pnlContent_Weather_LocalForecast.Controls.Add(this.rtbContent_Weather_LocalForecast2);
            this.pnlContent_Weather_LocalForecast.Controls.Add(this.rtbContent_Weather_LocalForecast1);
            this.pnlContent_Weather_LocalForecast.Controls.Add(this.lblContent_Weather_LocalForecast_Summary_CurrentlyUnavailable);
            this.pnlContent_Weather_LocalForecast.Controls.Add(this.lblContent_Weather_LocalForecast_Day7);
            this.pnlContent_Weather_LocalForecast.Controls.Add(this.lblContent_Weather_LocalForecast_ForecastBite6);
            this.pnlContent_Weather_LocalForecast.Controls.Add(this.lblContent_Weather_LocalForecast_ForecastBite5);
            this.pnlContent_Weather_LocalForecast.Controls.Add(this.lblContent_Weather_LocalForecast_ForecastBite4);
            this.pnlContent_Weather_LocalForecast.Controls.Add(this.lblContent_Weather_LocalForecast_ForecastBite3);
            this.pnlContent_Weather_LocalForecast.Controls.Add(this.lblContent_Weather_LocalForecast_ForecastBite2);
            this.pnlContent_Weather_LocalForecast.Controls.Add(this.lblContent_Weather_LocalForecast_ForecastBite1);
            this.pnlContent_Weather_LocalForecast.Controls.Add(this.lblContent_Weather_LocalForecast_Day6);
            this.pnlContent_Weather_LocalForecast.Controls.Add(this.lblContent_Weather_LocalForecast_Day5);
            this.pnlContent_Weather_LocalForecast.Controls.Add(this.lblContent_Weather_LocalForecast_Day4);
            this.pnlContent_Weather_LocalForecast.Controls.Add(this.lblContent_Weather_LocalForecast_Day3);
            this.pnlContent_Weather_LocalForecast.Controls.Add(this.lblContent_Weather_LocalForecast_Day2);
            this.pnlContent_Weather_LocalForecast.Controls.Add(this.lblContent_Weather_LocalForecast_Day1);
            this.pnlContent_Weather_LocalForecast.Controls.Add(this.pbContent_Weather_LocalForecast_Icon7);
            this.pnlContent_Weather_LocalForecast.Controls.Add(this.pbContent_Weather_LocalForecast_Icon6);
            this.pnlContent_Weather_LocalForecast.Controls.Add(this.pbContent_Weather_LocalForecast_Icon5);
            this.pnlContent_Weather_LocalForecast.Controls.Add(this.pbContent_Weather_LocalForecast_Icon4);
            this.pnlContent_Weather_LocalForecast.Controls.Add(this.pbContent_Weather_LocalForecast_Icon3);
            this.pnlContent_Weather_LocalForecast.Controls.Add(this.pbContent_Weather_LocalForecast_Icon2);
            this.pnlContent_Weather_LocalForecast.Controls.Add(this.pbContent_Weather_LocalForecast_Icon1);
            this.pnlContent_Weather_LocalForecast.Controls.Add(this.lblContent_Weather_LocalForecast_HighLowTemp7);
            this.pnlContent_Weather_LocalForecast.Controls.Add(this.lblContent_Weather_LocalForecast_HighLowTemp6);
            this.pnlContent_Weather_LocalForecast.Controls.Add(this.lblContent_Weather_LocalForecast_HighLowTemp5);
            this.pnlContent_Weather_LocalForecast.Controls.Add(this.lblContent_Weather_LocalForecast_HighLowTemp4);
            this.pnlContent_Weather_LocalForecast.Controls.Add(this.lblContent_Weather_LocalForecast_HighLowTemp3);
            this.pnlContent_Weather_LocalForecast.Controls.Add(this.lblContent_Weather_LocalForecast_HighLowTemp2);
            this.pnlContent_Weather_LocalForecast.Controls.Add(this.lblContent_Weather_LocalForecast_HighLowTemp1);
            this.pnlContent_Weather_LocalForecast.Controls.Add(this.lblContent_Weather_LocalForecast_ForecastBite7);
            this.pnlContent_Weather_LocalForecast.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.pnlContent_Weather_LocalForecast.ForeColor = System.Drawing.Color.MidnightBlue;
            this.pnlContent_Weather_LocalForecast.Location = new System.Drawing.Point(900, 900);
            this.pnlContent_Weather_LocalForecast.Name = "pnlContent_Weather_LocalForecast";
            this.pnlContent_Weather_LocalForecast.Size = new System.Drawing.Size(693, 380);
            this.pnlContent_Weather_LocalForecast.TabIndex = 147;
            this.pnlContent_Weather_LocalForecast.TabStop = false;
            this.pnlContent_Weather_LocalForecast.Text = "Local Forecast";
            this.pnlContent_Weather_LocalForecast.Visible = false;
            //
            //rtbContent_Weather_LocalForecast2
            //
            this.rtbContent_Weather_LocalForecast2.BackColor = System.Drawing.Color.White;
            this.rtbContent_Weather_LocalForecast2.Font = new System.Drawing.Font("Verdana", 11F);
            this.rtbContent_Weather_LocalForecast2.Location = new System.Drawing.Point(114, 175);
            this.rtbContent_Weather_LocalForecast2.Name = "rtbContent_Weather_LocalForecast2";
            this.rtbContent_Weather_LocalForecast2.ReadOnly = true;
            this.rtbContent_Weather_LocalForecast2.Size = new System.Drawing.Size(100, 100);
            this.rtbContent_Weather_LocalForecast2.TabIndex = 77;
            this.rtbContent_Weather_LocalForecast2.Text = "";
            //
            //rtbContent_Weather_LocalForecast1
            //
            this.rtbContent_Weather_LocalForecast1.BackColor = System.Drawing.Color.White;
            this.rtbContent_Weather_LocalForecast1.Font = new System.Drawing.Font("Verdana", 11F);
            this.rtbContent_Weather_LocalForecast1.Location = new System.Drawing.Point(8, 175);
            this.rtbContent_Weather_LocalForecast1.Name = "rtbContent_Weather_LocalForecast1";
            this.rtbContent_Weather_LocalForecast1.ReadOnly = true;
            this.rtbContent_Weather_LocalForecast1.Size = new System.Drawing.Size(100, 100);
            this.rtbContent_Weather_LocalForecast1.TabIndex = 76;
            this.rtbContent_Weather_LocalForecast1.Text = "";
            //
            //lblContent_Weather_LocalForecast_Summary_CurrentlyUnavailable
            //
            this.lblContent_Weather_LocalForecast_Summary_CurrentlyUnavailable.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_LocalForecast_Summary_CurrentlyUnavailable.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_LocalForecast_Summary_CurrentlyUnavailable.ForeColor = System.Drawing.Color.Firebrick;
            this.lblContent_Weather_LocalForecast_Summary_CurrentlyUnavailable.Location = new System.Drawing.Point(13, 55);
            this.lblContent_Weather_LocalForecast_Summary_CurrentlyUnavailable.Name = "lblContent_Weather_LocalForecast_Summary_CurrentlyUnavailable";
            this.lblContent_Weather_LocalForecast_Summary_CurrentlyUnavailable.Size = new System.Drawing.Size(198, 20);
            this.lblContent_Weather_LocalForecast_Summary_CurrentlyUnavailable.TabIndex = 75;
            this.lblContent_Weather_LocalForecast_Summary_CurrentlyUnavailable.Text = "Currently Unavailable";
            this.lblContent_Weather_LocalForecast_Summary_CurrentlyUnavailable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblContent_Weather_LocalForecast_Summary_CurrentlyUnavailable.Visible = false;
            //
            //lblContent_Weather_LocalForecast_Day7
            //
            this.lblContent_Weather_LocalForecast_Day7.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_LocalForecast_Day7.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_LocalForecast_Day7.ForeColor = System.Drawing.Color.Black;
            this.lblContent_Weather_LocalForecast_Day7.Location = new System.Drawing.Point(605, 23);
            this.lblContent_Weather_LocalForecast_Day7.Name = "lblContent_Weather_LocalForecast_Day7";
            this.lblContent_Weather_LocalForecast_Day7.Size = new System.Drawing.Size(80, 25);
            this.lblContent_Weather_LocalForecast_Day7.TabIndex = 74;
            this.lblContent_Weather_LocalForecast_Day7.Text = "Thu night";
            this.lblContent_Weather_LocalForecast_Day7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_LocalForecast_ForecastBite6
            //
            this.lblContent_Weather_LocalForecast_ForecastBite6.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_LocalForecast_ForecastBite6.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_LocalForecast_ForecastBite6.ForeColor = System.Drawing.Color.Black;
            this.lblContent_Weather_LocalForecast_ForecastBite6.Location = new System.Drawing.Point(512, 111);
            this.lblContent_Weather_LocalForecast_ForecastBite6.Name = "lblContent_Weather_LocalForecast_ForecastBite6";
            this.lblContent_Weather_LocalForecast_ForecastBite6.Size = new System.Drawing.Size(80, 37);
            this.lblContent_Weather_LocalForecast_ForecastBite6.TabIndex = 65;
            this.lblContent_Weather_LocalForecast_ForecastBite6.Text = "Sunny";
            this.lblContent_Weather_LocalForecast_ForecastBite6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_LocalForecast_ForecastBite5
            //
            this.lblContent_Weather_LocalForecast_ForecastBite5.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_LocalForecast_ForecastBite5.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_LocalForecast_ForecastBite5.ForeColor = System.Drawing.Color.Black;
            this.lblContent_Weather_LocalForecast_ForecastBite5.Location = new System.Drawing.Point(414, 111);
            this.lblContent_Weather_LocalForecast_ForecastBite5.Name = "lblContent_Weather_LocalForecast_ForecastBite5";
            this.lblContent_Weather_LocalForecast_ForecastBite5.Size = new System.Drawing.Size(80, 37);
            this.lblContent_Weather_LocalForecast_ForecastBite5.TabIndex = 64;
            this.lblContent_Weather_LocalForecast_ForecastBite5.Text = "Sunny";
            this.lblContent_Weather_LocalForecast_ForecastBite5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_LocalForecast_ForecastBite4
            //
            this.lblContent_Weather_LocalForecast_ForecastBite4.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_LocalForecast_ForecastBite4.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_LocalForecast_ForecastBite4.ForeColor = System.Drawing.Color.Black;
            this.lblContent_Weather_LocalForecast_ForecastBite4.Location = new System.Drawing.Point(313, 111);
            this.lblContent_Weather_LocalForecast_ForecastBite4.Name = "lblContent_Weather_LocalForecast_ForecastBite4";
            this.lblContent_Weather_LocalForecast_ForecastBite4.Size = new System.Drawing.Size(80, 37);
            this.lblContent_Weather_LocalForecast_ForecastBite4.TabIndex = 63;
            this.lblContent_Weather_LocalForecast_ForecastBite4.Text = "Sunny";
            this.lblContent_Weather_LocalForecast_ForecastBite4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_LocalForecast_ForecastBite3
            //
            this.lblContent_Weather_LocalForecast_ForecastBite3.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_LocalForecast_ForecastBite3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_LocalForecast_ForecastBite3.ForeColor = System.Drawing.Color.Black;
            this.lblContent_Weather_LocalForecast_ForecastBite3.Location = new System.Drawing.Point(211, 111);
            this.lblContent_Weather_LocalForecast_ForecastBite3.Name = "lblContent_Weather_LocalForecast_ForecastBite3";
            this.lblContent_Weather_LocalForecast_ForecastBite3.Size = new System.Drawing.Size(80, 37);
            this.lblContent_Weather_LocalForecast_ForecastBite3.TabIndex = 62;
            this.lblContent_Weather_LocalForecast_ForecastBite3.Text = "Sunny";
            this.lblContent_Weather_LocalForecast_ForecastBite3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_LocalForecast_ForecastBite2
            //
            this.lblContent_Weather_LocalForecast_ForecastBite2.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_LocalForecast_ForecastBite2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_LocalForecast_ForecastBite2.ForeColor = System.Drawing.Color.Black;
            this.lblContent_Weather_LocalForecast_ForecastBite2.Location = new System.Drawing.Point(110, 111);
            this.lblContent_Weather_LocalForecast_ForecastBite2.Name = "lblContent_Weather_LocalForecast_ForecastBite2";
            this.lblContent_Weather_LocalForecast_ForecastBite2.Size = new System.Drawing.Size(80, 37);
            this.lblContent_Weather_LocalForecast_ForecastBite2.TabIndex = 61;
            this.lblContent_Weather_LocalForecast_ForecastBite2.Text = "Sunny";
            this.lblContent_Weather_LocalForecast_ForecastBite2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_LocalForecast_ForecastBite1
            //
            this.lblContent_Weather_LocalForecast_ForecastBite1.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_LocalForecast_ForecastBite1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_LocalForecast_ForecastBite1.ForeColor = System.Drawing.Color.Black;
            this.lblContent_Weather_LocalForecast_ForecastBite1.Location = new System.Drawing.Point(10, 111);
            this.lblContent_Weather_LocalForecast_ForecastBite1.Name = "lblContent_Weather_LocalForecast_ForecastBite1";
            this.lblContent_Weather_LocalForecast_ForecastBite1.Size = new System.Drawing.Size(80, 37);
            this.lblContent_Weather_LocalForecast_ForecastBite1.TabIndex = 60;
            this.lblContent_Weather_LocalForecast_ForecastBite1.Text = "Sunny";
            this.lblContent_Weather_LocalForecast_ForecastBite1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_LocalForecast_Day6
            //
            this.lblContent_Weather_LocalForecast_Day6.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_LocalForecast_Day6.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_LocalForecast_Day6.ForeColor = System.Drawing.Color.Black;
            this.lblContent_Weather_LocalForecast_Day6.Location = new System.Drawing.Point(510, 23);
            this.lblContent_Weather_LocalForecast_Day6.Name = "lblContent_Weather_LocalForecast_Day6";
            this.lblContent_Weather_LocalForecast_Day6.Size = new System.Drawing.Size(80, 25);
            this.lblContent_Weather_LocalForecast_Day6.TabIndex = 59;
            this.lblContent_Weather_LocalForecast_Day6.Text = "Wed night";
            this.lblContent_Weather_LocalForecast_Day6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_LocalForecast_Day5
            //
            this.lblContent_Weather_LocalForecast_Day5.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_LocalForecast_Day5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_LocalForecast_Day5.ForeColor = System.Drawing.Color.Black;
            this.lblContent_Weather_LocalForecast_Day5.Location = new System.Drawing.Point(413, 23);
            this.lblContent_Weather_LocalForecast_Day5.Name = "lblContent_Weather_LocalForecast_Day5";
            this.lblContent_Weather_LocalForecast_Day5.Size = new System.Drawing.Size(80, 25);
            this.lblContent_Weather_LocalForecast_Day5.TabIndex = 58;
            this.lblContent_Weather_LocalForecast_Day5.Text = "Wed";
            this.lblContent_Weather_LocalForecast_Day5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_LocalForecast_Day4
            //
            this.lblContent_Weather_LocalForecast_Day4.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_LocalForecast_Day4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_LocalForecast_Day4.ForeColor = System.Drawing.Color.Black;
            this.lblContent_Weather_LocalForecast_Day4.Location = new System.Drawing.Point(311, 23);
            this.lblContent_Weather_LocalForecast_Day4.Name = "lblContent_Weather_LocalForecast_Day4";
            this.lblContent_Weather_LocalForecast_Day4.Size = new System.Drawing.Size(80, 25);
            this.lblContent_Weather_LocalForecast_Day4.TabIndex = 57;
            this.lblContent_Weather_LocalForecast_Day4.Text = "Tue night";
            this.lblContent_Weather_LocalForecast_Day4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_LocalForecast_Day3
            //
            this.lblContent_Weather_LocalForecast_Day3.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_LocalForecast_Day3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_LocalForecast_Day3.ForeColor = System.Drawing.Color.Black;
            this.lblContent_Weather_LocalForecast_Day3.Location = new System.Drawing.Point(208, 23);
            this.lblContent_Weather_LocalForecast_Day3.Name = "lblContent_Weather_LocalForecast_Day3";
            this.lblContent_Weather_LocalForecast_Day3.Size = new System.Drawing.Size(80, 25);
            this.lblContent_Weather_LocalForecast_Day3.TabIndex = 56;
            this.lblContent_Weather_LocalForecast_Day3.Text = "Tue";
            this.lblContent_Weather_LocalForecast_Day3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_LocalForecast_Day2
            //
            this.lblContent_Weather_LocalForecast_Day2.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_LocalForecast_Day2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_LocalForecast_Day2.ForeColor = System.Drawing.Color.Black;
            this.lblContent_Weather_LocalForecast_Day2.Location = new System.Drawing.Point(108, 23);
            this.lblContent_Weather_LocalForecast_Day2.Name = "lblContent_Weather_LocalForecast_Day2";
            this.lblContent_Weather_LocalForecast_Day2.Size = new System.Drawing.Size(80, 25);
            this.lblContent_Weather_LocalForecast_Day2.TabIndex = 55;
            this.lblContent_Weather_LocalForecast_Day2.Text = "Mon night";
            this.lblContent_Weather_LocalForecast_Day2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblContent_Weather_LocalForecast_Day1
            //
            this.lblContent_Weather_LocalForecast_Day1.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_Weather_LocalForecast_Day1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_Weather_LocalForecast_Day1.ForeColor = System.Drawing.Color.Black;
            this.lblContent_Weather_LocalForecast_Day1.Location = new System.Drawing.Point(5, 21);
        }
	}
}
