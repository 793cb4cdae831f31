/*
 * Lays out the Visual and Sound notification settings and begins the hidden email panel, sending
 * each kind of checkbox, link and spinner to one shared handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;


using static Microsoft.VisualBasic.Information;
using static Microsoft.VisualBasic.Interaction;
using static Microsoft.VisualBasic.Strings;

namespace EarthAlerts
{
  public partial class frmMain : Form
  {
    /// <summary>
    /// Sound frequency spinners accept 1 to 120 and start at 120.
    /// </summary>
    private void InitializeComponentPart10()
    {
      this.chkSettings_Notify_Visual_AutoSwitchToMostSignificantAlert.Name = "chkSettings_Notify_Visual_AutoSwitchToMostSignificantAlert";
      this.chkSettings_Notify_Visual_AutoSwitchToMostSignificantAlert.Size = new Size(19, 28);
      this.chkSettings_Notify_Visual_AutoSwitchToMostSignificantAlert.TabIndex = 5;
      this.chkSettings_Notify_Visual_AutoSwitchToMostSignificantAlert.Click += new EventHandler(this.chkSettings_Notify_VisualSound_Click);
      this.lblSettings_Notify_Sound.AutoSize = true;
      this.lblSettings_Notify_Sound.Font = new Font("Verdana", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.lblSettings_Notify_Sound.ForeColor = Color.Navy;
      this.lblSettings_Notify_Sound.Location = new Point(5, 375);
      this.lblSettings_Notify_Sound.Name = "lblSettings_Notify_Sound";
      this.lblSettings_Notify_Sound.Size = new Size(59, 18);
      this.lblSettings_Notify_Sound.TabIndex = 77;
      this.lblSettings_Notify_Sound.Text = "Sound";
      this.lblSettings_Notify_Sound.TextAlign = ContentAlignment.MiddleLeft;
      this.chkSettings_Notify_Visual.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
      this.chkSettings_Notify_Visual.ForeColor = Color.MidnightBlue;
      this.chkSettings_Notify_Visual.Location = new Point(9, 80);
      this.chkSettings_Notify_Visual.Name = "chkSettings_Notify_Visual";
      this.chkSettings_Notify_Visual.Size = new Size(18, 18);
      this.chkSettings_Notify_Visual.TabIndex = 0;
      this.chkSettings_Notify_Visual.Click += new EventHandler(this.chkSettings_Notify_VisualSound_Click);
      this.lblSettings_Notify_Visual.AutoSize = true;
      this.lblSettings_Notify_Visual.BackColor = Color.Transparent;
      this.lblSettings_Notify_Visual.Font = new Font("Verdana", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.lblSettings_Notify_Visual.ForeColor = Color.Navy;
      this.lblSettings_Notify_Visual.Location = new Point(5, 55);
      this.lblSettings_Notify_Visual.Name = "lblSettings_Notify_Visual";
      this.lblSettings_Notify_Visual.Size = new Size(56, 18);
      this.lblSettings_Notify_Visual.TabIndex = 0;
      this.lblSettings_Notify_Visual.Text = "Visual";
      this.lblSettings_Notify_Visual.TextAlign = ContentAlignment.MiddleLeft;
      this.lblSettings_Notify_VisualSound_Info.BackColor = Color.LightYellow;
      this.lblSettings_Notify_VisualSound_Info.BorderStyle = BorderStyle.Fixed3D;
      this.lblSettings_Notify_VisualSound_Info.Font = new Font("Verdana", 8f);
      this.lblSettings_Notify_VisualSound_Info.ForeColor = Color.MediumBlue;
      this.lblSettings_Notify_VisualSound_Info.Location = new Point(5, 15);
      this.lblSettings_Notify_VisualSound_Info.Name = "lblSettings_Notify_VisualSound_Info";
      this.lblSettings_Notify_VisualSound_Info.Size = new Size(684, 23);
      this.lblSettings_Notify_VisualSound_Info.TabIndex = 72;
      this.lblSettings_Notify_VisualSound_Info.Text = "Use these Visual and Sound settings to control how you will be notified on the computer where Earth Alerts is running.";
      this.lblSettings_Notify_VisualSound_Info.TextAlign = ContentAlignment.MiddleLeft;
      this.chkSettings_Notify_Sound.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
      this.chkSettings_Notify_Sound.ForeColor = Color.MidnightBlue;
      this.chkSettings_Notify_Sound.Location = new Point(9, 400);
      this.chkSettings_Notify_Sound.Name = "chkSettings_Notify_Sound";
      this.chkSettings_Notify_Sound.Size = new Size(19, 18);
      this.chkSettings_Notify_Sound.TabIndex = 1;
      this.chkSettings_Notify_Sound.Click += new EventHandler(this.chkSettings_Notify_VisualSound_Click);
      this.pnlSettings_Notify_Sound.Controls.Add(linkSettings_Notify_Sound_Weather_Test);
      this.pnlSettings_Notify_Sound.Controls.Add(linkSettings_Notify_Sound_Tornado_Test);
      this.pnlSettings_Notify_Sound.Controls.Add(linkSettings_Notify_Sound_Volcano_Test);
      this.pnlSettings_Notify_Sound.Controls.Add(linkSettings_Notify_Sound_Earthquake_Test);
      this.pnlSettings_Notify_Sound.Controls.Add(linkSettings_Notify_Sound_Tsunami_Test);
      this.pnlSettings_Notify_Sound.Controls.Add(linkSettings_Notify_Sound_Earthquake_Select);
      this.pnlSettings_Notify_Sound.Controls.Add(linkSettings_Notify_Sound_Volcano_Select);
      this.pnlSettings_Notify_Sound.Controls.Add(linkSettings_Notify_Sound_Tornado_Select);
      this.pnlSettings_Notify_Sound.Controls.Add(linkSettings_Notify_Sound_Weather_Select);
      this.pnlSettings_Notify_Sound.Controls.Add(linkSettings_Notify_Sound_Tsunami_Select);
      this.pnlSettings_Notify_Sound.Controls.Add(lblSettings_Notify_Sound_Tornado);
      this.pnlSettings_Notify_Sound.Controls.Add(numSettings_Notify_Sound_Tornado_Frequency);
      this.pnlSettings_Notify_Sound.Controls.Add(chkSettings_Notify_Sound_Tornado);
      this.pnlSettings_Notify_Sound.Controls.Add(lblSettings_Notify_Sound_Tornado_File);
      this.pnlSettings_Notify_Sound.Controls.Add(lblSettings_Notify_Sound_Tsunami);
      this.pnlSettings_Notify_Sound.Controls.Add(numSettings_Notify_Sound_Tsunami_Frequency);
      this.pnlSettings_Notify_Sound.Controls.Add(chkSettings_Notify_Sound_Tsunami);
      this.pnlSettings_Notify_Sound.Controls.Add(lblSettings_Notify_Sound_Tsunami_File);
      this.pnlSettings_Notify_Sound.Controls.Add(lblSettings_Notify_Sound_Volcano);
      this.pnlSettings_Notify_Sound.Controls.Add(lblSettings_Notify_Sound_Earthquake);
      this.pnlSettings_Notify_Sound.Controls.Add(lblSettings_Notify_Sound_Weather);
      this.pnlSettings_Notify_Sound.Controls.Add(lblSettings_Notify_Sound_AlertType);
      this.pnlSettings_Notify_Sound.Controls.Add(numSettings_Notify_Sound_Volcano_Frequency);
      this.pnlSettings_Notify_Sound.Controls.Add(numSettings_Notify_Sound_Earthquake_Frequency);
      this.pnlSettings_Notify_Sound.Controls.Add(numSettings_Notify_Sound_Weather_Frequency);
      this.pnlSettings_Notify_Sound.Controls.Add(pbSettings_Notify_Sound_Test);
      this.pnlSettings_Notify_Sound.Controls.Add(chkSettings_Notify_Sound_Volcano);
      this.pnlSettings_Notify_Sound.Controls.Add(chkSettings_Notify_Sound_Earthquake);
      this.pnlSettings_Notify_Sound.Controls.Add(chkSettings_Notify_Sound_Weather);
      this.pnlSettings_Notify_Sound.Controls.Add(lblSettings_Notify_Sound_Earthquake_File);
      this.pnlSettings_Notify_Sound.Controls.Add(lblSettings_Notify_Sound_PlayFrequency);
      this.pnlSettings_Notify_Sound.Controls.Add(lblSettings_Notify_Sound_Filename);
      this.pnlSettings_Notify_Sound.Controls.Add(lblSettings_Notify_Sound_Volcano_File);
      this.pnlSettings_Notify_Sound.Controls.Add(lblSettings_Notify_Sound_Weather_File);
      this.pnlSettings_Notify_Sound.Location = new Point(67, 370);
      this.pnlSettings_Notify_Sound.Name = "pnlSettings_Notify_Sound";
      this.pnlSettings_Notify_Sound.Size = new Size(615, 261);
      this.pnlSettings_Notify_Sound.TabIndex = 76;
      this.linkSettings_Notify_Sound_Weather_Test.AutoSize = true;
      this.linkSettings_Notify_Sound_Weather_Test.BackColor = Color.Transparent;
      this.linkSettings_Notify_Sound_Weather_Test.DisabledLinkColor = Color.DarkGray;
      this.linkSettings_Notify_Sound_Weather_Test.Font = new Font("Verdana", 10f);
      this.linkSettings_Notify_Sound_Weather_Test.ForeColor = Color.DimGray;
      this.linkSettings_Notify_Sound_Weather_Test.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
      this.linkSettings_Notify_Sound_Weather_Test.LinkBehavior = LinkBehavior.HoverUnderline;
      this.linkSettings_Notify_Sound_Weather_Test.LinkColor = Color.Blue;
      this.linkSettings_Notify_Sound_Weather_Test.Location = new Point(501, 224);
      this.linkSettings_Notify_Sound_Weather_Test.Name = "linkSettings_Notify_Sound_Weather_Test";
      this.linkSettings_Notify_Sound_Weather_Test.Size = new Size(33, 21);
      this.linkSettings_Notify_Sound_Weather_Test.TabIndex = 18;
      this.linkSettings_Notify_Sound_Weather_Test.TabStop = true;
      this.linkSettings_Notify_Sound_Weather_Test.Tag = "";
      this.linkSettings_Notify_Sound_Weather_Test.Text = "Test";
      this.linkSettings_Notify_Sound_Weather_Test.TextAlign = ContentAlignment.MiddleLeft;
      this.linkSettings_Notify_Sound_Weather_Test.UseCompatibleTextRendering = true;
      this.linkSettings_Notify_Sound_Weather_Test.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkSettings_Notify_Sounds_Test_Click);
      this.linkSettings_Notify_Sound_Tornado_Test.AutoSize = true;
      this.linkSettings_Notify_Sound_Tornado_Test.BackColor = Color.Transparent;
      this.linkSettings_Notify_Sound_Tornado_Test.DisabledLinkColor = Color.DarkGray;
      this.linkSettings_Notify_Sound_Tornado_Test.Font = new Font("Verdana", 10f);
      this.linkSettings_Notify_Sound_Tornado_Test.ForeColor = Color.DimGray;
      this.linkSettings_Notify_Sound_Tornado_Test.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
      this.linkSettings_Notify_Sound_Tornado_Test.LinkBehavior = LinkBehavior.HoverUnderline;
      this.linkSettings_Notify_Sound_Tornado_Test.LinkColor = Color.Blue;
      this.linkSettings_Notify_Sound_Tornado_Test.Location = new Point(501, 182);
      this.linkSettings_Notify_Sound_Tornado_Test.Name = "linkSettings_Notify_Sound_Tornado_Test";
      this.linkSettings_Notify_Sound_Tornado_Test.Size = new Size(33, 21);
      this.linkSettings_Notify_Sound_Tornado_Test.TabIndex = 14;
      this.linkSettings_Notify_Sound_Tornado_Test.TabStop = true;
      this.linkSettings_Notify_Sound_Tornado_Test.Tag = "";
      this.linkSettings_Notify_Sound_Tornado_Test.Text = "Test";
      this.linkSettings_Notify_Sound_Tornado_Test.TextAlign = ContentAlignment.MiddleLeft;
      this.linkSettings_Notify_Sound_Tornado_Test.UseCompatibleTextRendering = true;
      this.linkSettings_Notify_Sound_Tornado_Test.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkSettings_Notify_Sounds_Test_Click);
      this.linkSettings_Notify_Sound_Volcano_Test.AutoSize = true;
      this.linkSettings_Notify_Sound_Volcano_Test.BackColor = Color.Transparent;
      this.linkSettings_Notify_Sound_Volcano_Test.DisabledLinkColor = Color.DarkGray;
      this.linkSettings_Notify_Sound_Volcano_Test.Font = new Font("Verdana", 10f);
      this.linkSettings_Notify_Sound_Volcano_Test.ForeColor = Color.DimGray;
      this.linkSettings_Notify_Sound_Volcano_Test.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
      this.linkSettings_Notify_Sound_Volcano_Test.LinkBehavior = LinkBehavior.HoverUnderline;
      this.linkSettings_Notify_Sound_Volcano_Test.LinkColor = Color.Blue;
      this.linkSettings_Notify_Sound_Volcano_Test.Location = new Point(501, 142);
      this.linkSettings_Notify_Sound_Volcano_Test.Name = "linkSettings_Notify_Sound_Volcano_Test";
      this.linkSettings_Notify_Sound_Volcano_Test.Size = new Size(33, 21);
      this.linkSettings_Notify_Sound_Volcano_Test.TabIndex = 10;
      this.linkSettings_Notify_Sound_Volcano_Test.TabStop = true;
      this.linkSettings_Notify_Sound_Volcano_Test.Tag = "";
      this.linkSettings_Notify_Sound_Volcano_Test.Text = "Test";
      this.linkSettings_Notify_Sound_Volcano_Test.TextAlign = ContentAlignment.MiddleLeft;
      this.linkSettings_Notify_Sound_Volcano_Test.UseCompatibleTextRendering = true;
      this.linkSettings_Notify_Sound_Volcano_Test.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkSettings_Notify_Sounds_Test_Click);
      this.linkSettings_Notify_Sound_Earthquake_Test.AutoSize = true;
      this.linkSettings_Notify_Sound_Earthquake_Test.BackColor = Color.Transparent;
      this.linkSettings_Notify_Sound_Earthquake_Test.DisabledLinkColor = Color.DarkGray;
      this.linkSettings_Notify_Sound_Earthquake_Test.Font = new Font("Verdana", 10f);
      this.linkSettings_Notify_Sound_Earthquake_Test.ForeColor = Color.DimGray;
      this.linkSettings_Notify_Sound_Earthquake_Test.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
      this.linkSettings_Notify_Sound_Earthquake_Test.LinkBehavior = LinkBehavior.HoverUnderline;
      this.linkSettings_Notify_Sound_Earthquake_Test.LinkColor = Color.Blue;
      this.linkSettings_Notify_Sound_Earthquake_Test.Location = new Point(501, 59);
      this.linkSettings_Notify_Sound_Earthquake_Test.Name = "linkSettings_Notify_Sound_Earthquake_Test";
      this.linkSettings_Notify_Sound_Earthquake_Test.Size = new Size(33, 21);
      this.linkSettings_Notify_Sound_Earthquake_Test.TabIndex = 2;
      this.linkSettings_Notify_Sound_Earthquake_Test.TabStop = true;
      this.linkSettings_Notify_Sound_Earthquake_Test.Tag = "";
      this.linkSettings_Notify_Sound_Earthquake_Test.Text = "Test";
      this.linkSettings_Notify_Sound_Earthquake_Test.TextAlign = ContentAlignment.MiddleLeft;
      this.linkSettings_Notify_Sound_Earthquake_Test.UseCompatibleTextRendering = true;
      this.linkSettings_Notify_Sound_Earthquake_Test.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkSettings_Notify_Sounds_Test_Click);
      this.linkSettings_Notify_Sound_Tsunami_Test.AutoSize = true;
      this.linkSettings_Notify_Sound_Tsunami_Test.BackColor = Color.Transparent;
      this.linkSettings_Notify_Sound_Tsunami_Test.DisabledLinkColor = Color.DarkGray;
      this.linkSettings_Notify_Sound_Tsunami_Test.Font = new Font("Verdana", 10f);
      this.linkSettings_Notify_Sound_Tsunami_Test.ForeColor = Color.DimGray;
      this.linkSettings_Notify_Sound_Tsunami_Test.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
      this.linkSettings_Notify_Sound_Tsunami_Test.LinkBehavior = LinkBehavior.HoverUnderline;
      this.linkSettings_Notify_Sound_Tsunami_Test.LinkColor = Color.Blue;
      this.linkSettings_Notify_Sound_Tsunami_Test.Location = new Point(501, 102);
      this.linkSettings_Notify_Sound_Tsunami_Test.Name = "linkSettings_Notify_Sound_Tsunami_Test";
      this.linkSettings_Notify_Sound_Tsunami_Test.Size = new Size(33, 21);
      this.linkSettings_Notify_Sound_Tsunami_Test.TabIndex = 6;
      this.linkSettings_Notify_Sound_Tsunami_Test.TabStop = true;
      this.linkSettings_Notify_Sound_Tsunami_Test.Tag = "";
      this.linkSettings_Notify_Sound_Tsunami_Test.Text = "Test";
      this.linkSettings_Notify_Sound_Tsunami_Test.TextAlign = ContentAlignment.MiddleLeft;
      this.linkSettings_Notify_Sound_Tsunami_Test.UseCompatibleTextRendering = true;
      this.linkSettings_Notify_Sound_Tsunami_Test.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkSettings_Notify_Sounds_Test_Click);
      this.linkSettings_Notify_Sound_Earthquake_Select.AutoSize = true;
      this.linkSettings_Notify_Sound_Earthquake_Select.BackColor = Color.Transparent;
      this.linkSettings_Notify_Sound_Earthquake_Select.DisabledLinkColor = Color.DarkGray;
      this.linkSettings_Notify_Sound_Earthquake_Select.Font = new Font("Verdana", 10f);
      this.linkSettings_Notify_Sound_Earthquake_Select.ForeColor = Color.DimGray;
      this.linkSettings_Notify_Sound_Earthquake_Select.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
      this.linkSettings_Notify_Sound_Earthquake_Select.LinkBehavior = LinkBehavior.HoverUnderline;
      this.linkSettings_Notify_Sound_Earthquake_Select.Location = new Point(448, 59);
      this.linkSettings_Notify_Sound_Earthquake_Select.Name = "linkSettings_Notify_Sound_Earthquake_Select";
      this.linkSettings_Notify_Sound_Earthquake_Select.Size = new Size(47, 21);
      this.linkSettings_Notify_Sound_Earthquake_Select.TabIndex = 1;
      this.linkSettings_Notify_Sound_Earthquake_Select.TabStop = true;
      this.linkSettings_Notify_Sound_Earthquake_Select.Tag = "";
      this.linkSettings_Notify_Sound_Earthquake_Select.Text = "Select";
      this.linkSettings_Notify_Sound_Earthquake_Select.TextAlign = ContentAlignment.MiddleLeft;
      this.linkSettings_Notify_Sound_Earthquake_Select.UseCompatibleTextRendering = true;
      this.linkSettings_Notify_Sound_Earthquake_Select.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkSettings_Notify_Sounds_Select_Click);
      this.linkSettings_Notify_Sound_Volcano_Select.AutoSize = true;
      this.linkSettings_Notify_Sound_Volcano_Select.BackColor = Color.Transparent;
      this.linkSettings_Notify_Sound_Volcano_Select.DisabledLinkColor = Color.DarkGray;
      this.linkSettings_Notify_Sound_Volcano_Select.Font = new Font("Verdana", 10f);
      this.linkSettings_Notify_Sound_Volcano_Select.ForeColor = Color.DimGray;
      this.linkSettings_Notify_Sound_Volcano_Select.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
      this.linkSettings_Notify_Sound_Volcano_Select.LinkBehavior = LinkBehavior.HoverUnderline;
      this.linkSettings_Notify_Sound_Volcano_Select.Location = new Point(448, 142);
      this.linkSettings_Notify_Sound_Volcano_Select.Name = "linkSettings_Notify_Sound_Volcano_Select";
      this.linkSettings_Notify_Sound_Volcano_Select.Size = new Size(47, 21);
      this.linkSettings_Notify_Sound_Volcano_Select.TabIndex = 9;
      this.linkSettings_Notify_Sound_Volcano_Select.TabStop = true;
      this.linkSettings_Notify_Sound_Volcano_Select.Tag = "";
      this.linkSettings_Notify_Sound_Volcano_Select.Text = "Select";
      this.linkSettings_Notify_Sound_Volcano_Select.TextAlign = ContentAlignment.MiddleLeft;
      this.linkSettings_Notify_Sound_Volcano_Select.UseCompatibleTextRendering = true;
      this.linkSettings_Notify_Sound_Volcano_Select.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkSettings_Notify_Sounds_Select_Click);
      this.linkSettings_Notify_Sound_Tornado_Select.AutoSize = true;
      this.linkSettings_Notify_Sound_Tornado_Select.BackColor = Color.Transparent;
      this.linkSettings_Notify_Sound_Tornado_Select.DisabledLinkColor = Color.DarkGray;
      this.linkSettings_Notify_Sound_Tornado_Select.Font = new Font("Verdana", 10f);
      this.linkSettings_Notify_Sound_Tornado_Select.ForeColor = Color.DimGray;
      this.linkSettings_Notify_Sound_Tornado_Select.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
      this.linkSettings_Notify_Sound_Tornado_Select.LinkBehavior = LinkBehavior.HoverUnderline;
      this.linkSettings_Notify_Sound_Tornado_Select.Location = new Point(448, 182);
      this.linkSettings_Notify_Sound_Tornado_Select.Name = "linkSettings_Notify_Sound_Tornado_Select";
      this.linkSettings_Notify_Sound_Tornado_Select.Size = new Size(47, 21);
      this.linkSettings_Notify_Sound_Tornado_Select.TabIndex = 13;
      this.linkSettings_Notify_Sound_Tornado_Select.TabStop = true;
      this.linkSettings_Notify_Sound_Tornado_Select.Tag = "";
      this.linkSettings_Notify_Sound_Tornado_Select.Text = "Select";
      this.linkSettings_Notify_Sound_Tornado_Select.TextAlign = ContentAlignment.MiddleLeft;
      this.linkSettings_Notify_Sound_Tornado_Select.UseCompatibleTextRendering = true;
      this.linkSettings_Notify_Sound_Tornado_Select.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkSettings_Notify_Sounds_Select_Click);
      this.linkSettings_Notify_Sound_Weather_Select.AutoSize = true;
      this.linkSettings_Notify_Sound_Weather_Select.BackColor = Color.Transparent;
      this.linkSettings_Notify_Sound_Weather_Select.DisabledLinkColor = Color.DarkGray;
      this.linkSettings_Notify_Sound_Weather_Select.Font = new Font("Verdana", 10f);
      this.linkSettings_Notify_Sound_Weather_Select.ForeColor = Color.DimGray;
      this.linkSettings_Notify_Sound_Weather_Select.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
      this.linkSettings_Notify_Sound_Weather_Select.LinkBehavior = LinkBehavior.HoverUnderline;
      this.linkSettings_Notify_Sound_Weather_Select.Location = new Point(448, 224);
      this.linkSettings_Notify_Sound_Weather_Select.Name = "linkSettings_Notify_Sound_Weather_Select";
      this.linkSettings_Notify_Sound_Weather_Select.Size = new Size(47, 21);
      this.linkSettings_Notify_Sound_Weather_Select.TabIndex = 17;
      this.linkSettings_Notify_Sound_Weather_Select.TabStop = true;
      this.linkSettings_Notify_Sound_Weather_Select.Tag = "";
      this.linkSettings_Notify_Sound_Weather_Select.Text = "Select";
      this.linkSettings_Notify_Sound_Weather_Select.TextAlign = ContentAlignment.MiddleLeft;
      this.linkSettings_Notify_Sound_Weather_Select.UseCompatibleTextRendering = true;
      this.linkSettings_Notify_Sound_Weather_Select.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkSettings_Notify_Sounds_Select_Click);
      this.linkSettings_Notify_Sound_Tsunami_Select.AutoSize = true;
      this.linkSettings_Notify_Sound_Tsunami_Select.BackColor = Color.Transparent;
      this.linkSettings_Notify_Sound_Tsunami_Select.DisabledLinkColor = Color.DarkGray;
      this.linkSettings_Notify_Sound_Tsunami_Select.Font = new Font("Verdana", 10f);
      this.linkSettings_Notify_Sound_Tsunami_Select.ForeColor = Color.DimGray;
      this.linkSettings_Notify_Sound_Tsunami_Select.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
      this.linkSettings_Notify_Sound_Tsunami_Select.LinkBehavior = LinkBehavior.HoverUnderline;
      this.linkSettings_Notify_Sound_Tsunami_Select.Location = new Point(448, 102);
      this.linkSettings_Notify_Sound_Tsunami_Select.Name = "linkSettings_Notify_Sound_Tsunami_Select";
      this.linkSettings_Notify_Sound_Tsunami_Select.Size = new Size(47, 21);
      this.linkSettings_Notify_Sound_Tsunami_Select.TabIndex = 5;
      this.linkSettings_Notify_Sound_Tsunami_Select.TabStop = true;
      this.linkSettings_Notify_Sound_Tsunami_Select.Tag = "";
      this.linkSettings_Notify_Sound_Tsunami_Select.Text = "Select";
      this.linkSettings_Notify_Sound_Tsunami_Select.TextAlign = ContentAlignment.MiddleLeft;
      this.linkSettings_Notify_Sound_Tsunami_Select.UseCompatibleTextRendering = true;
      this.linkSettings_Notify_Sound_Tsunami_Select.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkSettings_Notify_Sounds_Select_Click);
      this.lblSettings_Notify_Sound_Tornado.Font = new Font("Verdana", 8.25f, FontStyle.Bold);
      this.lblSettings_Notify_Sound_Tornado.ForeColor = Color.Black;
      this.lblSettings_Notify_Sound_Tornado.Location = new Point(43, 181);
      this.lblSettings_Notify_Sound_Tornado.Name = "lblSettings_Notify_Sound_Tornado";
      this.lblSettings_Notify_Sound_Tornado.Size = new Size(233, 30);
      this.lblSettings_Notify_Sound_Tornado.TabIndex = 94;
      this.lblSettings_Notify_Sound_Tornado.Text = "Tornado warnings\n(any U.S. location)";
      this.numSettings_Notify_Sound_Tornado_Frequency.Font = new Font("Verdana", 9f);
      this.numSettings_Notify_Sound_Tornado_Frequency.ForeColor = Color.Black;
      this.numSettings_Notify_Sound_Tornado_Frequency.Location = new Point(553, 180);
      this.numSettings_Notify_Sound_Tornado_Frequency.Maximum = new Decimal(new int[4]
      {
        120,
        0,
        0,
        0
      });
      this.numSettings_Notify_Sound_Tornado_Frequency.Minimum = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.numSettings_Notify_Sound_Tornado_Frequency.Name = "numSettings_Notify_Sound_Tornado_Frequency";
      this.numSettings_Notify_Sound_Tornado_Frequency.Size = new Size(50, 22);
      this.numSettings_Notify_Sound_Tornado_Frequency.TabIndex = 15;
      this.numSettings_Notify_Sound_Tornado_Frequency.TextAlign = HorizontalAlignment.Center;
      this.numSettings_Notify_Sound_Tornado_Frequency.Value = new Decimal(new int[4]
      {
        120,
        0,
        0,
        0
      });
      this.numSettings_Notify_Sound_Tornado_Frequency.ValueChanged += new EventHandler(this.numSettings_Notify_Sound_Frequency_ValueChanged);
      this.chkSettings_Notify_Sound_Tornado.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
      this.chkSettings_Notify_Sound_Tornado.ForeColor = Color.MidnightBlue;
      this.chkSettings_Notify_Sound_Tornado.Location = new Point(19, 180);
      this.chkSettings_Notify_Sound_Tornado.Name = "chkSettings_Notify_Sound_Tornado";
      this.chkSettings_Notify_Sound_Tornado.Size = new Size(18, 18);
      this.chkSettings_Notify_Sound_Tornado.TabIndex = 12;
      this.chkSettings_Notify_Sound_Tornado.Click += new EventHandler(this.chkSettings_Notify_VisualSound_Click);
      this.lblSettings_Notify_Sound_Tornado_File.BackColor = Color.LightYellow;
      this.lblSettings_Notify_Sound_Tornado_File.BorderStyle = BorderStyle.Fixed3D;
      this.lblSettings_Notify_Sound_Tornado_File.Font = new Font("Verdana", 8f);
      this.lblSettings_Notify_Sound_Tornado_File.ForeColor = Color.Firebrick;
      this.lblSettings_Notify_Sound_Tornado_File.Location = new Point(280, 178);
      this.lblSettings_Notify_Sound_Tornado_File.Name = "lblSettings_Notify_Sound_Tornado_File";
      this.lblSettings_Notify_Sound_Tornado_File.Size = new Size(165, 28);
      this.lblSettings_Notify_Sound_Tornado_File.TabIndex = 93;
      this.lblSettings_Notify_Sound_Tornado_File.TextAlign = ContentAlignment.MiddleLeft;
      this.lblSettings_Notify_Sound_Tsunami.Font = new Font("Verdana", 8.25f, FontStyle.Bold);
      this.lblSettings_Notify_Sound_Tsunami.ForeColor = Color.Black;
      this.lblSettings_Notify_Sound_Tsunami.Location = new Point(43, 106);
      this.lblSettings_Notify_Sound_Tsunami.Name = "lblSettings_Notify_Sound_Tsunami";
      this.lblSettings_Notify_Sound_Tsunami.Size = new Size(233, 19);
      this.lblSettings_Notify_Sound_Tsunami.TabIndex = 88;
      this.lblSettings_Notify_Sound_Tsunami.Text = "Tsunami watches && warnings";
      this.numSettings_Notify_Sound_Tsunami_Frequency.Font = new Font("Verdana", 9f);
      this.numSettings_Notify_Sound_Tsunami_Frequency.ForeColor = Color.Black;
      this.numSettings_Notify_Sound_Tsunami_Frequency.Location = new Point(553, 100);
      this.numSettings_Notify_Sound_Tsunami_Frequency.Maximum = new Decimal(new int[4]
      {
        120,
        0,
        0,
        0
      });
      this.numSettings_Notify_Sound_Tsunami_Frequency.Minimum = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.numSettings_Notify_Sound_Tsunami_Frequency.Name = "numSettings_Notify_Sound_Tsunami_Frequency";
      this.numSettings_Notify_Sound_Tsunami_Frequency.Size = new Size(50, 22);
      this.numSettings_Notify_Sound_Tsunami_Frequency.TabIndex = 7;
      this.numSettings_Notify_Sound_Tsunami_Frequency.TextAlign = HorizontalAlignment.Center;
      this.numSettings_Notify_Sound_Tsunami_Frequency.Value = new Decimal(new int[4]
      {
        120,
        0,
        0,
        0
      });
      this.numSettings_Notify_Sound_Tsunami_Frequency.ValueChanged += new EventHandler(this.numSettings_Notify_Sound_Frequency_ValueChanged);
      this.chkSettings_Notify_Sound_Tsunami.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
      this.chkSettings_Notify_Sound_Tsunami.ForeColor = Color.MidnightBlue;
      this.chkSettings_Notify_Sound_Tsunami.Location = new Point(19, 104);
      this.chkSettings_Notify_Sound_Tsunami.Name = "chkSettings_Notify_Sound_Tsunami";
      this.chkSettings_Notify_Sound_Tsunami.Size = new Size(18, 18);
      this.chkSettings_Notify_Sound_Tsunami.TabIndex = 4;
      this.chkSettings_Notify_Sound_Tsunami.Click += new EventHandler(this.chkSettings_Notify_VisualSound_Click);
      this.lblSettings_Notify_Sound_Tsunami_File.BackColor = Color.LightYellow;
      this.lblSettings_Notify_Sound_Tsunami_File.BorderStyle = BorderStyle.Fixed3D;
      this.lblSettings_Notify_Sound_Tsunami_File.Font = new Font("Verdana", 8f);
      this.lblSettings_Notify_Sound_Tsunami_File.ForeColor = Color.Firebrick;
      this.lblSettings_Notify_Sound_Tsunami_File.Location = new Point(280, 99);
      this.lblSettings_Notify_Sound_Tsunami_File.Name = "lblSettings_Notify_Sound_Tsunami_File";
      this.lblSettings_Notify_Sound_Tsunami_File.Size = new Size(165, 28);
      this.lblSettings_Notify_Sound_Tsunami_File.TabIndex = 87;
      this.lblSettings_Notify_Sound_Tsunami_File.TextAlign = ContentAlignment.MiddleLeft;
      this.lblSettings_Notify_Sound_Volcano.Font = new Font("Verdana", 8.25f, FontStyle.Bold);
      this.lblSettings_Notify_Sound_Volcano.ForeColor = Color.Black;
      this.lblSettings_Notify_Sound_Volcano.Location = new Point(43, 140);
      this.lblSettings_Notify_Sound_Volcano.Name = "lblSettings_Notify_Sound_Volcano";
      this.lblSettings_Notify_Sound_Volcano.Size = new Size(233, 30);
      this.lblSettings_Notify_Sound_Volcano.TabIndex = 82;
      this.lblSettings_Notify_Sound_Volcano.Text = "Volcano warnings\n(United States only)";
      this.lblSettings_Notify_Sound_Earthquake.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.lblSettings_Notify_Sound_Earthquake.ForeColor = Color.Black;
      this.lblSettings_Notify_Sound_Earthquake.Location = new Point(43, 55);
      this.lblSettings_Notify_Sound_Earthquake.Name = "lblSettings_Notify_Sound_Earthquake";
      this.lblSettings_Notify_Sound_Earthquake.Size = new Size(233, 30);
      this.lblSettings_Notify_Sound_Earthquake.TabIndex = 81;
      this.lblSettings_Notify_Sound_Earthquake.Text = "Earthquake events,\nmagnitude 7.0+";
      this.lblSettings_Notify_Sound_Weather.Font = new Font("Verdana", 8.25f, FontStyle.Bold);
      this.lblSettings_Notify_Sound_Weather.ForeColor = Color.Black;
      this.lblSettings_Notify_Sound_Weather.Location = new Point(43, 222);
      this.lblSettings_Notify_Sound_Weather.Name = "lblSettings_Notify_Sound_Weather";
      this.lblSettings_Notify_Sound_Weather.Size = new Size(233, 30);
      this.lblSettings_Notify_Sound_Weather.TabIndex = 80;
      this.lblSettings_Notify_Sound_Weather.Text = "Weather warnings\n(any U.S. location)";
      this.lblSettings_Notify_Sound_AlertType.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.lblSettings_Notify_Sound_AlertType.ForeColor = Color.Black;
      this.lblSettings_Notify_Sound_AlertType.Location = new Point(31, 3);
      this.lblSettings_Notify_Sound_AlertType.Name = "lblSettings_Notify_Sound_AlertType";
      this.lblSettings_Notify_Sound_AlertType.Size = new Size(233, 51);
      this.lblSettings_Notify_Sound_AlertType.TabIndex = 79;
      this.lblSettings_Notify_Sound_AlertType.Text = "Alert Type";
      this.lblSettings_Notify_Sound_AlertType.TextAlign = ContentAlignment.MiddleCenter;
      this.numSettings_Notify_Sound_Volcano_Frequency.Font = new Font("Verdana", 9f);
      this.numSettings_Notify_Sound_Volcano_Frequency.ForeColor = Color.Black;
      this.numSettings_Notify_Sound_Volcano_Frequency.Location = new Point(553, 140);
      this.numSettings_Notify_Sound_Volcano_Frequency.Maximum = new Decimal(new int[4]
      {
        120,
        0,
        0,
        0
      });
      this.numSettings_Notify_Sound_Volcano_Frequency.Minimum = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.numSettings_Notify_Sound_Volcano_Frequency.Name = "numSettings_Notify_Sound_Volcano_Frequency";
      this.numSettings_Notify_Sound_Volcano_Frequency.Size = new Size(50, 22);
      this.numSettings_Notify_Sound_Volcano_Frequency.TabIndex = 11;
      this.numSettings_Notify_Sound_Volcano_Frequency.TextAlign = HorizontalAlignment.Center;
      this.numSettings_Notify_Sound_Volcano_Frequency.Value = new Decimal(new int[4]
      {
        120,
        0,
        0,
        0
      });
      this.numSettings_Notify_Sound_Volcano_Frequency.ValueChanged += new EventHandler(this.numSettings_Notify_Sound_Frequency_ValueChanged);
      this.numSettings_Notify_Sound_Earthquake_Frequency.Font = new Font("Verdana", 9f);
      this.numSettings_Notify_Sound_Earthquake_Frequency.ForeColor = Color.Black;
      this.numSettings_Notify_Sound_Earthquake_Frequency.Location = new Point(553, 57);
      this.numSettings_Notify_Sound_Earthquake_Frequency.Maximum = new Decimal(new int[4]
      {
        120,
        0,
        0,
        0
      });
      this.numSettings_Notify_Sound_Earthquake_Frequency.Minimum = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.numSettings_Notify_Sound_Earthquake_Frequency.Name = "numSettings_Notify_Sound_Earthquake_Frequency";
      this.numSettings_Notify_Sound_Earthquake_Frequency.Size = new Size(50, 22);
      this.numSettings_Notify_Sound_Earthquake_Frequency.TabIndex = 3;
      this.numSettings_Notify_Sound_Earthquake_Frequency.TextAlign = HorizontalAlignment.Center;
      this.numSettings_Notify_Sound_Earthquake_Frequency.Value = new Decimal(new int[4]
      {
        120,
        0,
        0,
        0
      });
      this.numSettings_Notify_Sound_Earthquake_Frequency.ValueChanged += new EventHandler(this.numSettings_Notify_Sound_Frequency_ValueChanged);
      this.numSettings_Notify_Sound_Weather_Frequency.Font = new Font("Verdana", 9f);
      this.numSettings_Notify_Sound_Weather_Frequency.ForeColor = Color.Black;
      this.numSettings_Notify_Sound_Weather_Frequency.Location = new Point(553, 222);
      this.numSettings_Notify_Sound_Weather_Frequency.Maximum = new Decimal(new int[4]
      {
        120,
        0,
        0,
        0
      });
      this.numSettings_Notify_Sound_Weather_Frequency.Minimum = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.numSettings_Notify_Sound_Weather_Frequency.Name = "numSettings_Notify_Sound_Weather_Frequency";
      this.numSettings_Notify_Sound_Weather_Frequency.Size = new Size(50, 22);
      this.numSettings_Notify_Sound_Weather_Frequency.TabIndex = 19;
      this.numSettings_Notify_Sound_Weather_Frequency.TextAlign = HorizontalAlignment.Center;
      this.numSettings_Notify_Sound_Weather_Frequency.Value = new Decimal(new int[4]
      {
        120,
        0,
        0,
        0
      });
      this.numSettings_Notify_Sound_Weather_Frequency.ValueChanged += new EventHandler(this.numSettings_Notify_Sound_Frequency_ValueChanged);
      this.pbSettings_Notify_Sound_Test.Location = new Point(492, 5);
      this.pbSettings_Notify_Sound_Test.Name = "pbSettings_Notify_Sound_Test";
      this.pbSettings_Notify_Sound_Test.Size = new Size(47, 46);
      this.pbSettings_Notify_Sound_Test.SizeMode = PictureBoxSizeMode.Zoom;
      this.pbSettings_Notify_Sound_Test.TabIndex = 71;
      this.pbSettings_Notify_Sound_Test.TabStop = false;
      this.chkSettings_Notify_Sound_Volcano.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
      this.chkSettings_Notify_Sound_Volcano.ForeColor = Color.MidnightBlue;
      this.chkSettings_Notify_Sound_Volcano.Location = new Point(19, 139);
      this.chkSettings_Notify_Sound_Volcano.Name = "chkSettings_Notify_Sound_Volcano";
      this.chkSettings_Notify_Sound_Volcano.Size = new Size(18, 18);
      this.chkSettings_Notify_Sound_Volcano.TabIndex = 8;
      this.chkSettings_Notify_Sound_Volcano.Click += new EventHandler(this.chkSettings_Notify_VisualSound_Click);
      this.chkSettings_Notify_Sound_Earthquake.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
      this.chkSettings_Notify_Sound_Earthquake.ForeColor = Color.MidnightBlue;
      this.chkSettings_Notify_Sound_Earthquake.Location = new Point(19, 54);
      this.chkSettings_Notify_Sound_Earthquake.Name = "chkSettings_Notify_Sound_Earthquake";
      this.chkSettings_Notify_Sound_Earthquake.Size = new Size(18, 18);
      this.chkSettings_Notify_Sound_Earthquake.TabIndex = 0;
      this.chkSettings_Notify_Sound_Earthquake.Click += new EventHandler(this.chkSettings_Notify_VisualSound_Click);
      this.chkSettings_Notify_Sound_Weather.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
      this.chkSettings_Notify_Sound_Weather.ForeColor = Color.MidnightBlue;
      this.chkSettings_Notify_Sound_Weather.Location = new Point(19, 221);
      this.chkSettings_Notify_Sound_Weather.Name = "chkSettings_Notify_Sound_Weather";
      this.chkSettings_Notify_Sound_Weather.Size = new Size(18, 18);
      this.chkSettings_Notify_Sound_Weather.TabIndex = 16;
      this.chkSettings_Notify_Sound_Weather.Click += new EventHandler(this.chkSettings_Notify_VisualSound_Click);
      this.lblSettings_Notify_Sound_Earthquake_File.BackColor = Color.LightYellow;
      this.lblSettings_Notify_Sound_Earthquake_File.BorderStyle = BorderStyle.Fixed3D;
      this.lblSettings_Notify_Sound_Earthquake_File.Font = new Font("Verdana", 8f);
      this.lblSettings_Notify_Sound_Earthquake_File.ForeColor = Color.Firebrick;
      this.lblSettings_Notify_Sound_Earthquake_File.Location = new Point(280, 55);
      this.lblSettings_Notify_Sound_Earthquake_File.Name = "lblSettings_Notify_Sound_Earthquake_File";
      this.lblSettings_Notify_Sound_Earthquake_File.Size = new Size(165, 28);
      this.lblSettings_Notify_Sound_Earthquake_File.TabIndex = 56;
      this.lblSettings_Notify_Sound_Earthquake_File.TextAlign = ContentAlignment.MiddleLeft;
      this.lblSettings_Notify_Sound_PlayFrequency.Font = new Font("Verdana", 7.25f, FontStyle.Bold);
      this.lblSettings_Notify_Sound_PlayFrequency.ForeColor = Color.Black;
      this.lblSettings_Notify_Sound_PlayFrequency.Location = new Point(545, 3);
      this.lblSettings_Notify_Sound_PlayFrequency.Name = "lblSettings_Notify_Sound_PlayFrequency";
      this.lblSettings_Notify_Sound_PlayFrequency.Size = new Size(66, 51);
      this.lblSettings_Notify_Sound_PlayFrequency.TabIndex = 55;
      this.lblSettings_Notify_Sound_PlayFrequency.Text = "Frequency (Minutes)";
      this.lblSettings_Notify_Sound_PlayFrequency.TextAlign = ContentAlignment.MiddleCenter;
      this.lblSettings_Notify_Sound_Filename.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.lblSettings_Notify_Sound_Filename.ForeColor = Color.Black;
      this.lblSettings_Notify_Sound_Filename.Location = new Point(280, 3);
      this.lblSettings_Notify_Sound_Filename.Name = "lblSettings_Notify_Sound_Filename";
      this.lblSettings_Notify_Sound_Filename.Size = new Size(165, 51);
      this.lblSettings_Notify_Sound_Filename.TabIndex = 67;
      this.lblSettings_Notify_Sound_Filename.Text = "Sound File";
      this.lblSettings_Notify_Sound_Filename.TextAlign = ContentAlignment.MiddleCenter;
      this.lblSettings_Notify_Sound_Volcano_File.BackColor = Color.LightYellow;
      this.lblSettings_Notify_Sound_Volcano_File.BorderStyle = BorderStyle.Fixed3D;
      this.lblSettings_Notify_Sound_Volcano_File.Font = new Font("Verdana", 8f);
      this.lblSettings_Notify_Sound_Volcano_File.ForeColor = Color.Firebrick;
      this.lblSettings_Notify_Sound_Volcano_File.Location = new Point(280, 138);
      this.lblSettings_Notify_Sound_Volcano_File.Name = "lblSettings_Notify_Sound_Volcano_File";
      this.lblSettings_Notify_Sound_Volcano_File.Size = new Size(165, 28);
      this.lblSettings_Notify_Sound_Volcano_File.TabIndex = 57;
      this.lblSettings_Notify_Sound_Volcano_File.TextAlign = ContentAlignment.MiddleLeft;
      this.lblSettings_Notify_Sound_Weather_File.BackColor = Color.LightYellow;
      this.lblSettings_Notify_Sound_Weather_File.BorderStyle = BorderStyle.Fixed3D;
      this.lblSettings_Notify_Sound_Weather_File.Font = new Font("Verdana", 8f);
      this.lblSettings_Notify_Sound_Weather_File.ForeColor = Color.Firebrick;
      this.lblSettings_Notify_Sound_Weather_File.Location = new Point(280, 219);
      this.lblSettings_Notify_Sound_Weather_File.Name = "lblSettings_Notify_Sound_Weather_File";
      this.lblSettings_Notify_Sound_Weather_File.Size = new Size(165, 28);
      this.lblSettings_Notify_Sound_Weather_File.TabIndex = 50;
      this.lblSettings_Notify_Sound_Weather_File.TextAlign = ContentAlignment.MiddleLeft;
      this.pnlSettings_Notify_EmailMobile.BackColor = Color.Transparent;
      this.pnlSettings_Notify_EmailMobile.Controls.Add(pnlSettings_Notify_Email);
      this.pnlSettings_Notify_EmailMobile.Controls.Add(pnlSettings_Notify_SMTP);
      this.pnlSettings_Notify_EmailMobile.Controls.Add(lblSettings_Notify_SMTP);
      this.pnlSettings_Notify_EmailMobile.Controls.Add(lblSettings_Notify_EmailMobile_Info);
      this.pnlSettings_Notify_EmailMobile.Controls.Add(lblSettings_Notify_Email);
      this.pnlSettings_Notify_EmailMobile.Controls.Add(chkSettings_Notify_Email);
      this.pnlSettings_Notify_EmailMobile.Controls.Add(chkSettings_Notify_Mobile);
      this.pnlSettings_Notify_EmailMobile.Controls.Add(lblSettings_Notify_Mobile);
      this.pnlSettings_Notify_EmailMobile.Controls.Add(pnlSettings_Notify_Mobile);
      this.pnlSettings_Notify_EmailMobile.Location = new Point(900, 900);
      this.pnlSettings_Notify_EmailMobile.Name = "pnlSettings_Notify_EmailMobile";
      this.pnlSettings_Notify_EmailMobile.Size = new Size(695, 627);
      this.pnlSettings_Notify_EmailMobile.TabIndex = 160;
      this.pnlSettings_Notify_EmailMobile.Visible = false;
      this.pnlSettings_Notify_Email.BackColor = Color.Transparent;
      this.pnlSettings_Notify_Email.Controls.Add(cboSettings_Notify_Email_UnitedStates_Volcano_Minimum);
      this.pnlSettings_Notify_Email.Controls.Add(cboSettings_Notify_Email_LocationsUS_Weather_Minimum);
      this.pnlSettings_Notify_Email.Controls.Add(linkSettings_Notify_Email_Test);
      this.pnlSettings_Notify_Email.Controls.Add(lblSettings_Notify_Email_Info);
      this.pnlSettings_Notify_Email.Controls.Add(lblSettings_Notify_Email_UnitedStates_Landslide);
      this.pnlSettings_Notify_Email.Controls.Add(chkSettings_Notify_Email_UnitedStates_Landslide);
      this.pnlSettings_Notify_Email.Controls.Add(lblSettings_Notify_Email_UnitedStates_Volcano);
      this.pnlSettings_Notify_Email.Controls.Add(chkSettings_Notify_Email_UnitedStates_Volcano);
      this.pnlSettings_Notify_Email.Controls.Add(lblSettings_Notify_Email_Global_TropicalCyclone);
      this.pnlSettings_Notify_Email.Controls.Add(chkSettings_Notify_Email_Global_TropicalCyclone);
      this.pnlSettings_Notify_Email.Controls.Add(cboSettings_Notify_Email_Global_TropicalCyclone_Minimum);
      this.pnlSettings_Notify_Email.Controls.Add(numSettings_Notify_Email_Global_Earthquake_Minimum);
      this.pnlSettings_Notify_Email.Controls.Add(lblSettings_Notify_Email_Global_Earthquake);
      this.pnlSettings_Notify_Email.Controls.Add(chkSettings_Notify_Email_Global_Earthquake);
      this.pnlSettings_Notify_Email.Controls.Add(lblSettings_Notify_Email_UnitedStates_SevereWeather);
      this.pnlSettings_Notify_Email.Controls.Add(chkSettings_Notify_Email_UnitedStates_SevereWeather);
      this.pnlSettings_Notify_Email.Controls.Add(cboSettings_Notify_Email_UnitedStates_SevereWeather_Minimum);
      this.pnlSettings_Notify_Email.Controls.Add(lblSettings_Notify_Email_Global_Volcano);
      this.pnlSettings_Notify_Email.Controls.Add(chkSettings_Notify_Email_Global_Volcano);
      this.pnlSettings_Notify_Email.Controls.Add(lblSettings_Notify_Email_Global_Tsunami);
      this.pnlSettings_Notify_Email.Controls.Add(chkSettings_Notify_Email_Global_Tsunami);
      this.pnlSettings_Notify_Email.Controls.Add(cboSettings_Notify_Email_Global_Tsunami_Minimum);
      this.pnlSettings_Notify_Email.Controls.Add(numSettings_Notify_Email_Locations_Earthquake_Minimum);
      this.pnlSettings_Notify_Email.Controls.Add(lblSettings_Notify_Email_SendAlertTypes_Locations);
      this.pnlSettings_Notify_Email.Controls.Add(lblSettings_Notify_Email_SendAlertTypes_UnitedStates);
      this.pnlSettings_Notify_Email.Controls.Add(lblSettings_Notify_Email_SendAlertTypes_Global);
      this.pnlSettings_Notify_Email.Controls.Add(lblSettings_Notify_Email_Address_Validation);
      this.pnlSettings_Notify_Email.Controls.Add(lblSettings_Notify_Email_LocationsUS_FireOther);
      this.pnlSettings_Notify_Email.Controls.Add(chkSettings_Notify_Email_LocationsUS_FireOther);
      this.pnlSettings_Notify_Email.Controls.Add(cboSettings_Notify_Email_LocationsUS_FireOther_Minimum);
      this.pnlSettings_Notify_Email.Controls.Add(lblSettings_Notify_Email_Locations_Earthquake);
      this.pnlSettings_Notify_Email.Controls.Add(lblSettings_Notify_Email_LocationsUS_Weather);
      this.pnlSettings_Notify_Email.Controls.Add(chkSettings_Notify_Email_Locations_Earthquake);
      this.pnlSettings_Notify_Email.Controls.Add(chkSettings_Notify_Email_LocationsUS_Weather);
      this.pnlSettings_Notify_Email.Controls.Add(lblSettings_Notify_Email_SendAlertTypes);
      this.pnlSettings_Notify_Email.Controls.Add(lblSettings_Notify_Email_EmailAddress);
      this.pnlSettings_Notify_Email.Controls.Add(txtSettings_Notify_Email_Address);
      this.pnlSettings_Notify_Email.Location = new Point(74, 55);
      this.pnlSettings_Notify_Email.Name = "pnlSettings_Notify_Email";
      this.pnlSettings_Notify_Email.Size = new Size(620, 231);
      this.pnlSettings_Notify_Email.TabIndex = 73;
      this.cboSettings_Notify_Email_UnitedStates_Volcano_Minimum.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cboSettings_Notify_Email_UnitedStates_Volcano_Minimum.Font = new Font("Verdana", 7.25f);
      this.cboSettings_Notify_Email_UnitedStates_Volcano_Minimum.Items.AddRange(new object[3]
      {
         "Advisory / Yellow",
         "Watch / Orange",
         "Warning / Red"
      });
      this.cboSettings_Notify_Email_UnitedStates_Volcano_Minimum.Location = new Point(241, 138);
      this.cboSettings_Notify_Email_UnitedStates_Volcano_Minimum.Name = "cboSettings_Notify_Email_UnitedStates_Volcano_Minimum";
      this.cboSettings_Notify_Email_UnitedStates_Volcano_Minimum.Size = new Size(168, 20);
      this.cboSettings_Notify_Email_UnitedStates_Volcano_Minimum.TabIndex = 11;
      this.cboSettings_Notify_Email_UnitedStates_Volcano_Minimum.SelectedIndexChanged += new EventHandler(this.cboSettings_Selected);
      this.linkSettings_Notify_Email_Test.AutoSize = true;
      this.linkSettings_Notify_Email_Test.DisabledLinkColor = Color.DarkGray;
      this.linkSettings_Notify_Email_Test.Font = new Font("Verdana", 9.75f, FontStyle.Bold);
      this.linkSettings_Notify_Email_Test.ForeColor = Color.DimGray;
      this.linkSettings_Notify_Email_Test.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
      this.linkSettings_Notify_Email_Test.LinkBehavior = LinkBehavior.HoverUnderline;
      this.linkSettings_Notify_Email_Test.LinkColor = Color.Blue;
      this.linkSettings_Notify_Email_Test.Location = new Point(575, 43);
      this.linkSettings_Notify_Email_Test.Name = "linkSettings_Notify_Email_Test";
      this.linkSettings_Notify_Email_Test.Size = new Size(37, 21);
      this.linkSettings_Notify_Email_Test.TabIndex = 1;
      this.linkSettings_Notify_Email_Test.TabStop = true;
      this.linkSettings_Notify_Email_Test.Tag = "";
      this.linkSettings_Notify_Email_Test.Text = "Test";
      this.linkSettings_Notify_Email_Test.TextAlign = ContentAlignment.MiddleLeft;
      this.linkSettings_Notify_Email_Test.UseCompatibleTextRendering = true;
      this.linkSettings_Notify_Email_Test.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkSettings_Notify_EmailMobile_Test_Click);
      this.lblSettings_Notify_Email_Info.Font = new Font("Verdana", 8.25f);
      this.lblSettings_Notify_Email_Info.ForeColor = Color.Black;
      this.lblSettings_Notify_Email_Info.Location = new Point(240, 205);
      this.lblSettings_Notify_Email_Info.Name = "lblSettings_Notify_Email_Info";
      this.lblSettings_Notify_Email_Info.Size = new Size(380, 35);
      this.lblSettings_Notify_Email_Info.TabIndex = 68;
      this.lblSettings_Notify_Email_Info.Text = "Email information text -- set at runtime, see source code in frmMain...";
      this.lblSettings_Notify_Email_UnitedStates_Landslide.BackColor = Color.Transparent;
      this.lblSettings_Notify_Email_UnitedStates_Landslide.Font = new Font("Verdana", 7.25f, FontStyle.Bold);
      this.lblSettings_Notify_Email_UnitedStates_Landslide.ForeColor = Color.Black;
      this.lblSettings_Notify_Email_UnitedStates_Landslide.Location = new Point(239, 168);
      this.lblSettings_Notify_Email_UnitedStates_Landslide.Name = "lblSettings_Notify_Email_UnitedStates_Landslide";
      this.lblSettings_Notify_Email_UnitedStates_Landslide.Size = new Size(150, 20);
      this.lblSettings_Notify_Email_UnitedStates_Landslide.TabIndex = 103;
      this.lblSettings_Notify_Email_UnitedStates_Landslide.Text = "Landslide Hazard alerts";
      this.chkSettings_Notify_Email_UnitedStates_Landslide.AutoSize = true;
      this.chkSettings_Notify_Email_UnitedStates_Landslide.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.chkSettings_Notify_Email_UnitedStates_Landslide.Location = new Point(222, 168);
      this.chkSettings_Notify_Email_UnitedStates_Landslide.Name = "chkSettings_Notify_Email_UnitedStates_Landslide";
      this.chkSettings_Notify_Email_UnitedStates_Landslide.Size = new Size(15, 14);
      this.chkSettings_Notify_Email_UnitedStates_Landslide.TabIndex = 12;
      this.chkSettings_Notify_Email_UnitedStates_Landslide.UseVisualStyleBackColor = true;
      this.chkSettings_Notify_Email_UnitedStates_Landslide.Click += new EventHandler(this.chkSettings_Notify_EmailMobile_Click);
      this.lblSettings_Notify_Email_UnitedStates_Volcano.AutoSize = true;
      this.lblSettings_Notify_Email_UnitedStates_Volcano.BackColor = Color.Transparent;
      this.lblSettings_Notify_Email_UnitedStates_Volcano.Font = new Font("Verdana", 7.25f, FontStyle.Bold);
      this.lblSettings_Notify_Email_UnitedStates_Volcano.ForeColor = Color.Black;
      this.lblSettings_Notify_Email_UnitedStates_Volcano.Location = new Point(239, 125);
      this.lblSettings_Notify_Email_UnitedStates_Volcano.Name = "lblSettings_Notify_Email_UnitedStates_Volcano";
      this.lblSettings_Notify_Email_UnitedStates_Volcano.Size = new Size(150, 12);
      this.lblSettings_Notify_Email_UnitedStates_Volcano.TabIndex = 101;
      this.lblSettings_Notify_Email_UnitedStates_Volcano.Text = "Volcano alerts, minimum:";
      this.chkSettings_Notify_Email_UnitedStates_Volcano.AutoSize = true;
      this.chkSettings_Notify_Email_UnitedStates_Volcano.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.chkSettings_Notify_Email_UnitedStates_Volcano.Location = new Point(222, 125);
      this.chkSettings_Notify_Email_UnitedStates_Volcano.Name = "chkSettings_Notify_Email_UnitedStates_Volcano";
      this.chkSettings_Notify_Email_UnitedStates_Volcano.Size = new Size(15, 14);
      this.chkSettings_Notify_Email_UnitedStates_Volcano.TabIndex = 10;
      this.chkSettings_Notify_Email_UnitedStates_Volcano.UseVisualStyleBackColor = true;
      this.chkSettings_Notify_Email_UnitedStates_Volcano.Click += new EventHandler(this.chkSettings_Notify_EmailMobile_Click);
      this.lblSettings_Notify_Email_Global_TropicalCyclone.AutoSize = true;
      this.lblSettings_Notify_Email_Global_TropicalCyclone.BackColor = Color.Transparent;
      this.lblSettings_Notify_Email_Global_TropicalCyclone.Font = new Font("Verdana", 7.25f, FontStyle.Bold);
      this.lblSettings_Notify_Email_Global_TropicalCyclone.ForeColor = Color.Black;
      this.lblSettings_Notify_Email_Global_TropicalCyclone.Location = new Point(31, 191);
      this.lblSettings_Notify_Email_Global_TropicalCyclone.Name = "lblSettings_Notify_Email_Global_TropicalCyclone";
      this.lblSettings_Notify_Email_Global_TropicalCyclone.Size = new Size(196, 12);
      this.lblSettings_Notify_Email_Global_TropicalCyclone.TabIndex = 99;
      this.lblSettings_Notify_Email_Global_TropicalCyclone.Text = "Tropical Cyclone alerts, minimum:";
      this.chkSettings_Notify_Email_Global_TropicalCyclone.AutoSize = true;
      this.chkSettings_Notify_Email_Global_TropicalCyclone.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.chkSettings_Notify_Email_Global_TropicalCyclone.Location = new Point(14, 191);
      this.chkSettings_Notify_Email_Global_TropicalCyclone.Name = "chkSettings_Notify_Email_Global_TropicalCyclone";
      this.chkSettings_Notify_Email_Global_TropicalCyclone.Size = new Size(15, 14);
      this.chkSettings_Notify_Email_Global_TropicalCyclone.TabIndex = 7;
      this.chkSettings_Notify_Email_Global_TropicalCyclone.UseVisualStyleBackColor = true;
      this.chkSettings_Notify_Email_Global_TropicalCyclone.Click += new EventHandler(this.chkSettings_Notify_EmailMobile_Click);
      this.cboSettings_Notify_Email_Global_TropicalCyclone_Minimum.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cboSettings_Notify_Email_Global_TropicalCyclone_Minimum.Font = new Font("Verdana", 7.25f);
      this.cboSettings_Notify_Email_Global_TropicalCyclone_Minimum.Items.AddRange(new object[7]
      {
         "Tropical Depression",
         "Tropical Storm",
         "Category 1",
         "Category 2",
         "Category 3",
         "Category 4",
         "Category 5"
      });
      this.cboSettings_Notify_Email_Global_TropicalCyclone_Minimum.Location = new Point(33, 205);
      this.cboSettings_Notify_Email_Global_TropicalCyclone_Minimum.Name = "cboSettings_Notify_Email_Global_TropicalCyclone_Minimum";
    }
  }
}
