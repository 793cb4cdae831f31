/*
 * Declares the popup's controls and builds them. A gradient BlendPanel fills the form and holds
 * the header, the two status lines, the application alert summary and two location panels, each
 * with an alerts sub-panel and a conditions sub-panel. The sample texts set here are replaced at
 * run time, and the location panels and alert icons start hidden until the logic shows them.
 */
using System;
using System.Timers;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualBasic;
using Timer = System.Timers.Timer;

namespace EarthAlerts
{
    public partial class TaskbarInfoWindow : Form
    {

        /// <summary>
        /// Holds designer components, which Dispose releases when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Gradient background that hosts every other control, offset by -2 to hide its 3D border.
        /// </summary>
        internal VbPowerPack.BlendPanel bpMain;
        internal Label lblApplication_Title;
        internal Label lblCurrentStatus;
        internal PictureBox pbApplication_Icon;
        internal Label lblApplication_BuildVersion;
        internal PictureBox pbLastUpdateStatus_Icon;
        internal Label lblLastUpdateStatus_Text;
        internal Label lblApplication_UpdateAvailable;
        internal Label lblInternetConnectionStatus_Text;
        internal PictureBox pbInternetConnectionStatus_Icon;
        private Panel pnlApplication_ActiveAlerts;
        internal PictureBox pbApplication_ActiveAlerts_Icon;
        private Panel pnlApplication_ActiveAlerts_Summary;
        internal PictureBox pbApplication_MostSignificantAlert_Icon;
        internal Label lblApplication_ActiveAlerts_Count;
        internal Label lblApplication_ActiveAlerts_Summary;
        internal Label lblApplication_MostSignificantAlert_Location;
        internal Label lblApplication_MostSignificantAlert_Name;
        private Panel pnlPrimaryLocation_Global;
        private Panel pnlPrimaryLocation_Global_ActiveAlerts;
        internal Label lblPrimaryLocation_Global_MostSignificantAlert_Location;
        internal PictureBox pbPrimaryLocation_Global_MostSignificantAlert_Icon;
        internal Label lblPrimaryLocation_Global_MostSignificantAlert_Name;
        internal Label lblPrimaryLocation_Global_ActiveAlertsCount;
        private Panel pnlPrimaryLocation_Global_CurrentConditions;
        internal Label lblPrimaryLocation_Global_CurrentConditions_DateTime;
        internal Label lblPrimaryLocation_Global_CurrentConditions_Title;
        internal Label lblPrimaryLocation_Global_CurrentConditions_Line2;
        internal Label lblPrimaryLocation_Global_CurrentConditions_Line1;
        internal PictureBox pbPrimaryLocation_Global_CurrentConditions_Icon;
        internal Label lblPrimaryLocation_Global_Name;
        private Panel pnlPrimaryLocation_UnitedStates;
        private Panel pnlPrimaryLocation_UnitedStates_ActiveAlerts;
        internal Label lblPrimaryLocation_UnitedStates_MostSignificantAlert_Location;
        internal PictureBox pbPrimaryLocation_UnitedStates_MostSignificantAlert_Icon;
        internal Label lblPrimaryLocation_UnitedStates_MostSignificantAlert_Name;
        internal Label lblPrimaryLocation_UnitedStates_ActiveAlertsCount;
        private Panel pnlPrimaryLocation_UnitedStates_CurrentConditions;
        internal Label lblPrimaryLocation_UnitedStates_CurrentConditions_DateTime;
        internal Label lblPrimaryLocation_UnitedStates_CurrentConditions_Title;
        internal Label lblPrimaryLocation_UnitedStates_CurrentConditions_Line2;
        internal Label lblPrimaryLocation_UnitedStates_CurrentConditions_Line1;
        internal PictureBox pbPrimaryLocation_UnitedStates_CurrentConditions_Icon;
        internal Label lblPrimaryLocation_UnitedStates_Name;

        /// <summary>
        /// Releases the component container only on an explicit dispose, then lets the base form
        /// dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Suspends layout, creates and nests the controls, then resumes layout from the innermost
        /// panels outward, so the sizes the logic reads are computed once.
        /// </summary>
        private void InitializeComponent()
        {
            this.bpMain = new VbPowerPack.BlendPanel();
            this.pnlPrimaryLocation_Global = new Panel();
            this.pnlPrimaryLocation_Global_ActiveAlerts = new Panel();
            this.lblPrimaryLocation_Global_MostSignificantAlert_Location = new Label();
            this.pbPrimaryLocation_Global_MostSignificantAlert_Icon = new PictureBox();
            this.lblPrimaryLocation_Global_MostSignificantAlert_Name = new Label();
            this.lblPrimaryLocation_Global_ActiveAlertsCount = new Label();
            this.pnlPrimaryLocation_Global_CurrentConditions = new Panel();
            this.lblPrimaryLocation_Global_CurrentConditions_DateTime = new Label();
            this.lblPrimaryLocation_Global_CurrentConditions_Title = new Label();
            this.lblPrimaryLocation_Global_CurrentConditions_Line2 = new Label();
            this.lblPrimaryLocation_Global_CurrentConditions_Line1 = new Label();
            this.pbPrimaryLocation_Global_CurrentConditions_Icon = new PictureBox();
            this.lblPrimaryLocation_Global_Name = new Label();
            this.pnlApplication_ActiveAlerts = new Panel();
            this.pnlApplication_ActiveAlerts_Summary = new Panel();
            this.pbApplication_ActiveAlerts_Icon = new PictureBox();
            this.lblApplication_MostSignificantAlert_Location = new Label();
            this.lblApplication_MostSignificantAlert_Name = new Label();
            this.pbApplication_MostSignificantAlert_Icon = new PictureBox();
            this.lblApplication_ActiveAlerts_Count = new Label();
            this.lblApplication_ActiveAlerts_Summary = new Label();
            this.pnlPrimaryLocation_UnitedStates = new Panel();
            this.pnlPrimaryLocation_UnitedStates_ActiveAlerts = new Panel();
            this.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Location = new Label();
            this.pbPrimaryLocation_UnitedStates_MostSignificantAlert_Icon = new PictureBox();
            this.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Name = new Label();
            this.lblPrimaryLocation_UnitedStates_ActiveAlertsCount = new Label();
            this.pnlPrimaryLocation_UnitedStates_CurrentConditions = new Panel();
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_DateTime = new Label();
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Title = new Label();
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Line2 = new Label();
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Line1 = new Label();
            this.pbPrimaryLocation_UnitedStates_CurrentConditions_Icon = new PictureBox();
            this.lblPrimaryLocation_UnitedStates_Name = new Label();
            this.lblInternetConnectionStatus_Text = new Label();
            this.pbInternetConnectionStatus_Icon = new PictureBox();
            this.lblApplication_UpdateAvailable = new Label();
            this.lblLastUpdateStatus_Text = new Label();
            this.pbLastUpdateStatus_Icon = new PictureBox();
            this.lblApplication_BuildVersion = new Label();
            this.pbApplication_Icon = new PictureBox();
            this.lblCurrentStatus = new Label();
            this.lblApplication_Title = new Label();
            this.bpMain.SuspendLayout();
            this.pnlPrimaryLocation_Global.SuspendLayout();
            this.pnlPrimaryLocation_Global_ActiveAlerts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPrimaryLocation_Global_MostSignificantAlert_Icon)).BeginInit();
            this.pnlPrimaryLocation_Global_CurrentConditions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPrimaryLocation_Global_CurrentConditions_Icon)).BeginInit();
            this.pnlApplication_ActiveAlerts.SuspendLayout();
            this.pnlApplication_ActiveAlerts_Summary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbApplication_ActiveAlerts_Icon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbApplication_MostSignificantAlert_Icon)).BeginInit();
            this.pnlPrimaryLocation_UnitedStates.SuspendLayout();
            this.pnlPrimaryLocation_UnitedStates_ActiveAlerts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPrimaryLocation_UnitedStates_MostSignificantAlert_Icon)).BeginInit();
            this.pnlPrimaryLocation_UnitedStates_CurrentConditions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPrimaryLocation_UnitedStates_CurrentConditions_Icon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInternetConnectionStatus_Icon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLastUpdateStatus_Icon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbApplication_Icon)).BeginInit();
            this.SuspendLayout();
            // 
            // bpMain
            // 
            this.bpMain.Blend = new VbPowerPack.BlendFill(VbPowerPack.BlendStyle.BackwardDiagonal, System.Drawing.Color.CornflowerBlue, System.Drawing.Color.White);
            this.bpMain.BorderStyle = BorderStyle.Fixed3D;
            this.bpMain.Controls.Add(this.pnlPrimaryLocation_Global);
            this.bpMain.Controls.Add(this.pnlApplication_ActiveAlerts);
            this.bpMain.Controls.Add(this.pnlPrimaryLocation_UnitedStates);
            this.bpMain.Controls.Add((this.lblInternetConnectionStatus_Text));
            this.bpMain.Controls.Add((this.pbInternetConnectionStatus_Icon));
            this.bpMain.Controls.Add((this.lblApplication_UpdateAvailable));
            this.bpMain.Controls.Add((this.lblLastUpdateStatus_Text));
            this.bpMain.Controls.Add((this.pbLastUpdateStatus_Icon));
            this.bpMain.Controls.Add((this.lblApplication_BuildVersion));
            this.bpMain.Controls.Add((this.pbApplication_Icon));
            this.bpMain.Controls.Add((this.lblCurrentStatus));
            this.bpMain.Controls.Add((this.lblApplication_Title));
            this.bpMain.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bpMain.Location = new Point(-2, -2);
            this.bpMain.Name = "bpMain";
            this.bpMain.Size = new Size(600, 767);
            this.bpMain.TabIndex = 4;
            // 
            // pnlPrimaryLocation_Global
            // 
            this.pnlPrimaryLocation_Global.AutoSize = true;
            this.pnlPrimaryLocation_Global.BackColor = System.Drawing.Color.Transparent;
            this.pnlPrimaryLocation_Global.Controls.Add(this.pnlPrimaryLocation_Global_ActiveAlerts);
            this.pnlPrimaryLocation_Global.Controls.Add(this.pnlPrimaryLocation_Global_CurrentConditions);
            this.pnlPrimaryLocation_Global.Controls.Add(this.lblPrimaryLocation_Global_Name);
            this.pnlPrimaryLocation_Global.Location = new Point(-2, 160);
            this.pnlPrimaryLocation_Global.Name = "pnlPrimaryLocation_Global";
            this.pnlPrimaryLocation_Global.Size = new Size(321, 122);
            this.pnlPrimaryLocation_Global.TabIndex = 67;
            this.pnlPrimaryLocation_Global.Visible = false;
            // 
            // pnlPrimaryLocation_Global_ActiveAlerts
            // 
            this.pnlPrimaryLocation_Global_ActiveAlerts.AutoSize = true;
            this.pnlPrimaryLocation_Global_ActiveAlerts.Controls.Add(this.lblPrimaryLocation_Global_MostSignificantAlert_Location);
            this.pnlPrimaryLocation_Global_ActiveAlerts.Controls.Add(this.pbPrimaryLocation_Global_MostSignificantAlert_Icon);
            this.pnlPrimaryLocation_Global_ActiveAlerts.Controls.Add(this.lblPrimaryLocation_Global_MostSignificantAlert_Name);
            this.pnlPrimaryLocation_Global_ActiveAlerts.Controls.Add(this.lblPrimaryLocation_Global_ActiveAlertsCount);
            this.pnlPrimaryLocation_Global_ActiveAlerts.Location = new Point(5, 20);
            this.pnlPrimaryLocation_Global_ActiveAlerts.Name = "pnlPrimaryLocation_Global_ActiveAlerts";
            this.pnlPrimaryLocation_Global_ActiveAlerts.Size = new Size(304, 50);
            this.pnlPrimaryLocation_Global_ActiveAlerts.TabIndex = 73;
            // 
            // lblPrimaryLocation_Global_MostSignificantAlert_Location
            // 
            this.lblPrimaryLocation_Global_MostSignificantAlert_Location.AutoSize = true;
            this.lblPrimaryLocation_Global_MostSignificantAlert_Location.BackColor = System.Drawing.Color.Transparent;
            this.lblPrimaryLocation_Global_MostSignificantAlert_Location.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lblPrimaryLocation_Global_MostSignificantAlert_Location.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblPrimaryLocation_Global_MostSignificantAlert_Location.Location = new Point(32, 19);
            this.lblPrimaryLocation_Global_MostSignificantAlert_Location.Name = "lblPrimaryLocation_Global_MostSignificantAlert_Location";
            this.lblPrimaryLocation_Global_MostSignificantAlert_Location.Size = new Size(98, 13);
            this.lblPrimaryLocation_Global_MostSignificantAlert_Location.TabIndex = 77;
            this.lblPrimaryLocation_Global_MostSignificantAlert_Location.Text = "Alert Location";
            this.lblPrimaryLocation_Global_MostSignificantAlert_Location.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPrimaryLocation_Global_MostSignificantAlert_Location.Visible = false;
            // 
            // pbPrimaryLocation_Global_MostSignificantAlert_Icon
            // 
            this.pbPrimaryLocation_Global_MostSignificantAlert_Icon.BackColor = System.Drawing.Color.Transparent;
            this.pbPrimaryLocation_Global_MostSignificantAlert_Icon.Location = new Point(1, 18);
            this.pbPrimaryLocation_Global_MostSignificantAlert_Icon.Name = "pbPrimaryLocation_Global_MostSignificantAlert_Icon";
            this.pbPrimaryLocation_Global_MostSignificantAlert_Icon.Size = new Size(29, 29);
            this.pbPrimaryLocation_Global_MostSignificantAlert_Icon.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbPrimaryLocation_Global_MostSignificantAlert_Icon.TabIndex = 74;
            this.pbPrimaryLocation_Global_MostSignificantAlert_Icon.TabStop = false;
            this.pbPrimaryLocation_Global_MostSignificantAlert_Icon.Visible = false;
            // 
            // lblPrimaryLocation_Global_MostSignificantAlert_Name
            // 
            this.lblPrimaryLocation_Global_MostSignificantAlert_Name.AutoSize = true;
            this.lblPrimaryLocation_Global_MostSignificantAlert_Name.BackColor = System.Drawing.Color.Transparent;
            this.lblPrimaryLocation_Global_MostSignificantAlert_Name.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lblPrimaryLocation_Global_MostSignificantAlert_Name.ForeColor = System.Drawing.Color.DarkRed;
            this.lblPrimaryLocation_Global_MostSignificantAlert_Name.Location = new Point(32, 32);
            this.lblPrimaryLocation_Global_MostSignificantAlert_Name.Name = "lblPrimaryLocation_Global_MostSignificantAlert_Name";
            this.lblPrimaryLocation_Global_MostSignificantAlert_Name.Size = new Size(80, 13);
            this.lblPrimaryLocation_Global_MostSignificantAlert_Name.TabIndex = 73;
            this.lblPrimaryLocation_Global_MostSignificantAlert_Name.Text = "Alert Name";
            this.lblPrimaryLocation_Global_MostSignificantAlert_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPrimaryLocation_Global_MostSignificantAlert_Name.Visible = false;
            // 
            // lblPrimaryLocation_Global_ActiveAlertsCount
            // 
            this.lblPrimaryLocation_Global_ActiveAlertsCount.AutoSize = true;
            this.lblPrimaryLocation_Global_ActiveAlertsCount.BackColor = System.Drawing.Color.Transparent;
            this.lblPrimaryLocation_Global_ActiveAlertsCount.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lblPrimaryLocation_Global_ActiveAlertsCount.ForeColor = System.Drawing.Color.Black;
            this.lblPrimaryLocation_Global_ActiveAlertsCount.Location = new Point(-2, 2);
            this.lblPrimaryLocation_Global_ActiveAlertsCount.Name = "lblPrimaryLocation_Global_ActiveAlertsCount";
            this.lblPrimaryLocation_Global_ActiveAlertsCount.Size = new Size(97, 13);
            this.lblPrimaryLocation_Global_ActiveAlertsCount.TabIndex = 72;
            this.lblPrimaryLocation_Global_ActiveAlertsCount.Text = "No active alerts";
            this.lblPrimaryLocation_Global_ActiveAlertsCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlPrimaryLocation_Global_CurrentConditions
            // 
            this.pnlPrimaryLocation_Global_CurrentConditions.AutoSize = true;
            this.pnlPrimaryLocation_Global_CurrentConditions.Controls.Add(this.lblPrimaryLocation_Global_CurrentConditions_DateTime);
            this.pnlPrimaryLocation_Global_CurrentConditions.Controls.Add(this.lblPrimaryLocation_Global_CurrentConditions_Title);
            this.pnlPrimaryLocation_Global_CurrentConditions.Controls.Add(this.lblPrimaryLocation_Global_CurrentConditions_Line2);
            this.pnlPrimaryLocation_Global_CurrentConditions.Controls.Add(this.lblPrimaryLocation_Global_CurrentConditions_Line1);
            this.pnlPrimaryLocation_Global_CurrentConditions.Controls.Add(this.pbPrimaryLocation_Global_CurrentConditions_Icon);
            this.pnlPrimaryLocation_Global_CurrentConditions.Location = new Point(5, 69);
            this.pnlPrimaryLocation_Global_CurrentConditions.Name = "pnlPrimaryLocation_Global_CurrentConditions";
            this.pnlPrimaryLocation_Global_CurrentConditions.Size = new Size(313, 50);
            this.pnlPrimaryLocation_Global_CurrentConditions.TabIndex = 72;
            this.pnlPrimaryLocation_Global_CurrentConditions.Visible = false;
            // 
            // lblPrimaryLocation_Global_CurrentConditions_DateTime
            // 
            this.lblPrimaryLocation_Global_CurrentConditions_DateTime.AutoSize = true;
            this.lblPrimaryLocation_Global_CurrentConditions_DateTime.BackColor = System.Drawing.Color.Transparent;
            this.lblPrimaryLocation_Global_CurrentConditions_DateTime.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lblPrimaryLocation_Global_CurrentConditions_DateTime.ForeColor = System.Drawing.Color.DimGray;
            this.lblPrimaryLocation_Global_CurrentConditions_DateTime.Location = new Point(115, 2);
            this.lblPrimaryLocation_Global_CurrentConditions_DateTime.Name = "lblPrimaryLocation_Global_CurrentConditions_DateTime";
            this.lblPrimaryLocation_Global_CurrentConditions_DateTime.Size = new Size(155, 13);
            this.lblPrimaryLocation_Global_CurrentConditions_DateTime.TabIndex = 74;
            this.lblPrimaryLocation_Global_CurrentConditions_DateTime.Text = "MMM d yyyy - HH:MM PST";
            this.lblPrimaryLocation_Global_CurrentConditions_DateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrimaryLocation_Global_CurrentConditions_Title
            // 
            this.lblPrimaryLocation_Global_CurrentConditions_Title.AutoSize = true;
            this.lblPrimaryLocation_Global_CurrentConditions_Title.BackColor = System.Drawing.Color.Transparent;
            this.lblPrimaryLocation_Global_CurrentConditions_Title.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lblPrimaryLocation_Global_CurrentConditions_Title.ForeColor = System.Drawing.Color.Black;
            this.lblPrimaryLocation_Global_CurrentConditions_Title.Location = new Point(-2, 2);
            this.lblPrimaryLocation_Global_CurrentConditions_Title.Name = "lblPrimaryLocation_Global_CurrentConditions_Title";
            this.lblPrimaryLocation_Global_CurrentConditions_Title.Size = new Size(115, 13);
            this.lblPrimaryLocation_Global_CurrentConditions_Title.TabIndex = 73;
            this.lblPrimaryLocation_Global_CurrentConditions_Title.Text = "Current Conditions";
            this.lblPrimaryLocation_Global_CurrentConditions_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrimaryLocation_Global_CurrentConditions_Line2
            // 
            this.lblPrimaryLocation_Global_CurrentConditions_Line2.AutoSize = true;
            this.lblPrimaryLocation_Global_CurrentConditions_Line2.BackColor = System.Drawing.Color.Transparent;
            this.lblPrimaryLocation_Global_CurrentConditions_Line2.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lblPrimaryLocation_Global_CurrentConditions_Line2.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblPrimaryLocation_Global_CurrentConditions_Line2.Location = new Point(32, 33);
            this.lblPrimaryLocation_Global_CurrentConditions_Line2.Name = "lblPrimaryLocation_Global_CurrentConditions_Line2";
            this.lblPrimaryLocation_Global_CurrentConditions_Line2.Size = new Size(278, 13);
            this.lblPrimaryLocation_Global_CurrentConditions_Line2.TabIndex = 71;
            this.lblPrimaryLocation_Global_CurrentConditions_Line2.Text = "Wind: 100 mph from the ESE | Humidity: 100%";
            this.lblPrimaryLocation_Global_CurrentConditions_Line2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrimaryLocation_Global_CurrentConditions_Line1
            // 
            this.lblPrimaryLocation_Global_CurrentConditions_Line1.AutoSize = true;
            this.lblPrimaryLocation_Global_CurrentConditions_Line1.BackColor = System.Drawing.Color.Transparent;
            this.lblPrimaryLocation_Global_CurrentConditions_Line1.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lblPrimaryLocation_Global_CurrentConditions_Line1.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblPrimaryLocation_Global_CurrentConditions_Line1.Location = new Point(32, 19);
            this.lblPrimaryLocation_Global_CurrentConditions_Line1.Name = "lblPrimaryLocation_Global_CurrentConditions_Line1";
            this.lblPrimaryLocation_Global_CurrentConditions_Line1.Size = new Size(185, 13);
            this.lblPrimaryLocation_Global_CurrentConditions_Line1.TabIndex = 70;
            this.lblPrimaryLocation_Global_CurrentConditions_Line1.Text = "100.5 °F | Scattered Clouds";
            this.lblPrimaryLocation_Global_CurrentConditions_Line1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbPrimaryLocation_Global_CurrentConditions_Icon
            // 
            this.pbPrimaryLocation_Global_CurrentConditions_Icon.BackColor = System.Drawing.Color.Transparent;
            this.pbPrimaryLocation_Global_CurrentConditions_Icon.Location = new Point(1, 18);
            this.pbPrimaryLocation_Global_CurrentConditions_Icon.Name = "pbPrimaryLocation_Global_CurrentConditions_Icon";
            this.pbPrimaryLocation_Global_CurrentConditions_Icon.Size = new Size(29, 29);
            this.pbPrimaryLocation_Global_CurrentConditions_Icon.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbPrimaryLocation_Global_CurrentConditions_Icon.TabIndex = 69;
            this.pbPrimaryLocation_Global_CurrentConditions_Icon.TabStop = false;
            // 
            // lblPrimaryLocation_Global_Name
            // 
            this.lblPrimaryLocation_Global_Name.AutoSize = true;
            this.lblPrimaryLocation_Global_Name.BackColor = System.Drawing.Color.Transparent;
            this.lblPrimaryLocation_Global_Name.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lblPrimaryLocation_Global_Name.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.lblPrimaryLocation_Global_Name.Location = new Point(3, 4);
            this.lblPrimaryLocation_Global_Name.Name = "lblPrimaryLocation_Global_Name";
            this.lblPrimaryLocation_Global_Name.Size = new Size(136, 16);
            this.lblPrimaryLocation_Global_Name.TabIndex = 66;
            this.lblPrimaryLocation_Global_Name.Text = "Sydney, Australia";
            this.lblPrimaryLocation_Global_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlApplication_ActiveAlerts
            // 
            this.pnlApplication_ActiveAlerts.AutoSize = true;
            this.pnlApplication_ActiveAlerts.BackColor = System.Drawing.Color.Transparent;
            this.pnlApplication_ActiveAlerts.Controls.Add(this.pnlApplication_ActiveAlerts_Summary);
            this.pnlApplication_ActiveAlerts.Controls.Add(this.lblApplication_ActiveAlerts_Summary);
            this.pnlApplication_ActiveAlerts.Location = new Point(-2, 83);
            this.pnlApplication_ActiveAlerts.Name = "pnlApplication_ActiveAlerts";
            this.pnlApplication_ActiveAlerts.Size = new Size(312, 75);
            this.pnlApplication_ActiveAlerts.TabIndex = 66;
            // 
            // pnlApplication_ActiveAlerts_Summary
            // 
            this.pnlApplication_ActiveAlerts_Summary.AutoSize = true;
            this.pnlApplication_ActiveAlerts_Summary.Controls.Add(this.pbApplication_ActiveAlerts_Icon);
            this.pnlApplication_ActiveAlerts_Summary.Controls.Add(this.lblApplication_MostSignificantAlert_Location);
            this.pnlApplication_ActiveAlerts_Summary.Controls.Add(this.lblApplication_MostSignificantAlert_Name);
            this.pnlApplication_ActiveAlerts_Summary.Controls.Add(this.pbApplication_MostSignificantAlert_Icon);
            this.pnlApplication_ActiveAlerts_Summary.Controls.Add(this.lblApplication_ActiveAlerts_Count);
            this.pnlApplication_ActiveAlerts_Summary.Location = new Point(5, 21);
            this.pnlApplication_ActiveAlerts_Summary.Name = "pnlApplication_ActiveAlerts_Summary";
            this.pnlApplication_ActiveAlerts_Summary.Size = new Size(304, 51);
            this.pnlApplication_ActiveAlerts_Summary.TabIndex = 73;
            // 
            // pbApplication_ActiveAlerts_Icon
            // 
            this.pbApplication_ActiveAlerts_Icon.BackColor = System.Drawing.Color.Transparent;
            this.pbApplication_ActiveAlerts_Icon.Location = new Point(264, 3);
            this.pbApplication_ActiveAlerts_Icon.Name = "pbApplication_ActiveAlerts_Icon";
            this.pbApplication_ActiveAlerts_Icon.Size = new Size(16, 16);
            this.pbApplication_ActiveAlerts_Icon.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbApplication_ActiveAlerts_Icon.TabIndex = 74;
            this.pbApplication_ActiveAlerts_Icon.TabStop = false;
            this.pbApplication_ActiveAlerts_Icon.Visible = false;
            // 
            // lblApplication_MostSignificantAlert_Location
            // 
            this.lblApplication_MostSignificantAlert_Location.AutoSize = true;
            this.lblApplication_MostSignificantAlert_Location.BackColor = System.Drawing.Color.Transparent;
            this.lblApplication_MostSignificantAlert_Location.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lblApplication_MostSignificantAlert_Location.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblApplication_MostSignificantAlert_Location.Location = new Point(32, 20);
            this.lblApplication_MostSignificantAlert_Location.Name = "lblApplication_MostSignificantAlert_Location";
            this.lblApplication_MostSignificantAlert_Location.Size = new Size(98, 13);
            this.lblApplication_MostSignificantAlert_Location.TabIndex = 76;
            this.lblApplication_MostSignificantAlert_Location.Text = "Alert Location";
            this.lblApplication_MostSignificantAlert_Location.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblApplication_MostSignificantAlert_Name
            // 
            this.lblApplication_MostSignificantAlert_Name.AutoSize = true;
            this.lblApplication_MostSignificantAlert_Name.BackColor = System.Drawing.Color.Transparent;
            this.lblApplication_MostSignificantAlert_Name.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lblApplication_MostSignificantAlert_Name.ForeColor = System.Drawing.Color.DarkRed;
            this.lblApplication_MostSignificantAlert_Name.Location = new Point(32, 33);
            this.lblApplication_MostSignificantAlert_Name.Name = "lblApplication_MostSignificantAlert_Name";
            this.lblApplication_MostSignificantAlert_Name.Size = new Size(80, 13);
            this.lblApplication_MostSignificantAlert_Name.TabIndex = 75;
            this.lblApplication_MostSignificantAlert_Name.Text = "Alert Name";
            this.lblApplication_MostSignificantAlert_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbApplication_MostSignificantAlert_Icon
            // 
            this.pbApplication_MostSignificantAlert_Icon.BackColor = System.Drawing.Color.Transparent;
            this.pbApplication_MostSignificantAlert_Icon.Location = new Point(1, 19);
            this.pbApplication_MostSignificantAlert_Icon.Name = "pbApplication_MostSignificantAlert_Icon";
            this.pbApplication_MostSignificantAlert_Icon.Size = new Size(29, 29);
            this.pbApplication_MostSignificantAlert_Icon.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbApplication_MostSignificantAlert_Icon.TabIndex = 74;
            this.pbApplication_MostSignificantAlert_Icon.TabStop = false;
            this.pbApplication_MostSignificantAlert_Icon.Visible = false;
            // 
            // lblApplication_ActiveAlerts_Count
            // 
            this.lblApplication_ActiveAlerts_Count.AutoSize = true;
            this.lblApplication_ActiveAlerts_Count.BackColor = System.Drawing.Color.Transparent;
            this.lblApplication_ActiveAlerts_Count.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lblApplication_ActiveAlerts_Count.ForeColor = System.Drawing.Color.Black;
            this.lblApplication_ActiveAlerts_Count.Location = new Point(-2, 2);
            this.lblApplication_ActiveAlerts_Count.Name = "lblApplication_ActiveAlerts_Count";
            this.lblApplication_ActiveAlerts_Count.Size = new Size(205, 13);
            this.lblApplication_ActiveAlerts_Count.TabIndex = 72;
            this.lblApplication_ActiveAlerts_Count.Text = "999 active Alerts, most significant:";
            this.lblApplication_ActiveAlerts_Count.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblApplication_ActiveAlerts_Summary
            // 
            this.lblApplication_ActiveAlerts_Summary.AutoSize = true;
            this.lblApplication_ActiveAlerts_Summary.BackColor = System.Drawing.Color.Transparent;
            this.lblApplication_ActiveAlerts_Summary.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lblApplication_ActiveAlerts_Summary.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.lblApplication_ActiveAlerts_Summary.Location = new Point(3, 4);
            this.lblApplication_ActiveAlerts_Summary.Name = "lblApplication_ActiveAlerts_Summary";
            this.lblApplication_ActiveAlerts_Summary.Size = new Size(125, 16);
            this.lblApplication_ActiveAlerts_Summary.TabIndex = 66;
            this.lblApplication_ActiveAlerts_Summary.Text = "Alerts Summary";
            this.lblApplication_ActiveAlerts_Summary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlPrimaryLocation_UnitedStates
            // 
            this.pnlPrimaryLocation_UnitedStates.AutoSize = true;
            this.pnlPrimaryLocation_UnitedStates.BackColor = System.Drawing.Color.Transparent;
            this.pnlPrimaryLocation_UnitedStates.Controls.Add(this.pnlPrimaryLocation_UnitedStates_ActiveAlerts);
            this.pnlPrimaryLocation_UnitedStates.Controls.Add(this.pnlPrimaryLocation_UnitedStates_CurrentConditions);
            this.pnlPrimaryLocation_UnitedStates.Controls.Add(this.lblPrimaryLocation_UnitedStates_Name);
            this.pnlPrimaryLocation_UnitedStates.Location = new Point(-2, 283);
            this.pnlPrimaryLocation_UnitedStates.Name = "pnlPrimaryLocation_UnitedStates";
            this.pnlPrimaryLocation_UnitedStates.Size = new Size(321, 122);
            this.pnlPrimaryLocation_UnitedStates.TabIndex = 65;
            this.pnlPrimaryLocation_UnitedStates.Visible = false;
            // 
            // pnlPrimaryLocation_UnitedStates_ActiveAlerts
            // 
            this.pnlPrimaryLocation_UnitedStates_ActiveAlerts.AutoSize = true;
            this.pnlPrimaryLocation_UnitedStates_ActiveAlerts.Controls.Add(this.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Location);
            this.pnlPrimaryLocation_UnitedStates_ActiveAlerts.Controls.Add(this.pbPrimaryLocation_UnitedStates_MostSignificantAlert_Icon);
            this.pnlPrimaryLocation_UnitedStates_ActiveAlerts.Controls.Add(this.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Name);
            this.pnlPrimaryLocation_UnitedStates_ActiveAlerts.Controls.Add(this.lblPrimaryLocation_UnitedStates_ActiveAlertsCount);
            this.pnlPrimaryLocation_UnitedStates_ActiveAlerts.Location = new Point(5, 20);
            this.pnlPrimaryLocation_UnitedStates_ActiveAlerts.Name = "pnlPrimaryLocation_UnitedStates_ActiveAlerts";
            this.pnlPrimaryLocation_UnitedStates_ActiveAlerts.Size = new Size(304, 50);
            this.pnlPrimaryLocation_UnitedStates_ActiveAlerts.TabIndex = 73;
            // 
            // lblPrimaryLocation_UnitedStates_MostSignificantAlert_Location
            // 
            this.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Location.AutoSize = true;
            this.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Location.BackColor = System.Drawing.Color.Transparent;
            this.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Location.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Location.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Location.Location = new Point(32, 19);
            this.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Location.Name = "lblPrimaryLocation_UnitedStates_MostSignificantAlert_Location";
            this.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Location.Size = new Size(98, 13);
            this.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Location.TabIndex = 77;
            this.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Location.Text = "Alert Location";
            this.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Location.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Location.Visible = false;
            // 
            // pbPrimaryLocation_UnitedStates_MostSignificantAlert_Icon
            // 
            this.pbPrimaryLocation_UnitedStates_MostSignificantAlert_Icon.BackColor = System.Drawing.Color.Transparent;
            this.pbPrimaryLocation_UnitedStates_MostSignificantAlert_Icon.Location = new Point(1, 18);
            this.pbPrimaryLocation_UnitedStates_MostSignificantAlert_Icon.Name = "pbPrimaryLocation_UnitedStates_MostSignificantAlert_Icon";
            this.pbPrimaryLocation_UnitedStates_MostSignificantAlert_Icon.Size = new Size(29, 29);
            this.pbPrimaryLocation_UnitedStates_MostSignificantAlert_Icon.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbPrimaryLocation_UnitedStates_MostSignificantAlert_Icon.TabIndex = 74;
            this.pbPrimaryLocation_UnitedStates_MostSignificantAlert_Icon.TabStop = false;
            this.pbPrimaryLocation_UnitedStates_MostSignificantAlert_Icon.Visible = false;
            // 
            // lblPrimaryLocation_UnitedStates_MostSignificantAlert_Name
            // 
            this.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Name.AutoSize = true;
            this.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Name.BackColor = System.Drawing.Color.Transparent;
            this.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Name.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Name.ForeColor = System.Drawing.Color.DarkRed;
            this.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Name.Location = new Point(32, 32);
            this.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Name.Name = "lblPrimaryLocation_UnitedStates_MostSignificantAlert_Name";
            this.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Name.Size = new Size(80, 13);
            this.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Name.TabIndex = 73;
            this.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Name.Text = "Alert Name";
            this.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Name.Visible = false;
            // 
            // lblPrimaryLocation_UnitedStates_ActiveAlertsCount
            // 
            this.lblPrimaryLocation_UnitedStates_ActiveAlertsCount.AutoSize = true;
            this.lblPrimaryLocation_UnitedStates_ActiveAlertsCount.BackColor = System.Drawing.Color.Transparent;
            this.lblPrimaryLocation_UnitedStates_ActiveAlertsCount.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lblPrimaryLocation_UnitedStates_ActiveAlertsCount.ForeColor = System.Drawing.Color.Black;
            this.lblPrimaryLocation_UnitedStates_ActiveAlertsCount.Location = new Point(-2, 2);
            this.lblPrimaryLocation_UnitedStates_ActiveAlertsCount.Name = "lblPrimaryLocation_UnitedStates_ActiveAlertsCount";
            this.lblPrimaryLocation_UnitedStates_ActiveAlertsCount.Size = new Size(97, 13);
            this.lblPrimaryLocation_UnitedStates_ActiveAlertsCount.TabIndex = 72;
            this.lblPrimaryLocation_UnitedStates_ActiveAlertsCount.Text = "No active alerts";
            this.lblPrimaryLocation_UnitedStates_ActiveAlertsCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlPrimaryLocation_UnitedStates_CurrentConditions
            // 
            this.pnlPrimaryLocation_UnitedStates_CurrentConditions.AutoSize = true;
            this.pnlPrimaryLocation_UnitedStates_CurrentConditions.Controls.Add(this.lblPrimaryLocation_UnitedStates_CurrentConditions_DateTime);
            this.pnlPrimaryLocation_UnitedStates_CurrentConditions.Controls.Add(this.lblPrimaryLocation_UnitedStates_CurrentConditions_Title);
            this.pnlPrimaryLocation_UnitedStates_CurrentConditions.Controls.Add(this.lblPrimaryLocation_UnitedStates_CurrentConditions_Line2);
            this.pnlPrimaryLocation_UnitedStates_CurrentConditions.Controls.Add(this.lblPrimaryLocation_UnitedStates_CurrentConditions_Line1);
            this.pnlPrimaryLocation_UnitedStates_CurrentConditions.Controls.Add(this.pbPrimaryLocation_UnitedStates_CurrentConditions_Icon);
            this.pnlPrimaryLocation_UnitedStates_CurrentConditions.Location = new Point(5, 69);
            this.pnlPrimaryLocation_UnitedStates_CurrentConditions.Name = "pnlPrimaryLocation_UnitedStates_CurrentConditions";
            this.pnlPrimaryLocation_UnitedStates_CurrentConditions.Size = new Size(313, 50);
            this.pnlPrimaryLocation_UnitedStates_CurrentConditions.TabIndex = 72;
            this.pnlPrimaryLocation_UnitedStates_CurrentConditions.Visible = false;
            // 
            // lblPrimaryLocation_UnitedStates_CurrentConditions_DateTime
            // 
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_DateTime.AutoSize = true;
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_DateTime.BackColor = System.Drawing.Color.Transparent;
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_DateTime.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_DateTime.ForeColor = System.Drawing.Color.DimGray;
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_DateTime.Location = new Point(115, 2);
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_DateTime.Name = "lblPrimaryLocation_UnitedStates_CurrentConditions_DateTime";
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_DateTime.Size = new Size(155, 13);
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_DateTime.TabIndex = 74;
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_DateTime.Text = "MMM d yyyy - HH:MM PST";
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_DateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrimaryLocation_UnitedStates_CurrentConditions_Title
            // 
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Title.AutoSize = true;
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Title.BackColor = System.Drawing.Color.Transparent;
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Title.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Title.ForeColor = System.Drawing.Color.Black;
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Title.Location = new Point(-2, 2);
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Title.Name = "lblPrimaryLocation_UnitedStates_CurrentConditions_Title";
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Title.Size = new Size(115, 13);
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Title.TabIndex = 73;
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Title.Text = "Current Conditions";
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrimaryLocation_UnitedStates_CurrentConditions_Line2
            // 
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Line2.AutoSize = true;
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Line2.BackColor = System.Drawing.Color.Transparent;
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Line2.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Line2.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Line2.Location = new Point(32, 33);
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Line2.Name = "lblPrimaryLocation_UnitedStates_CurrentConditions_Line2";
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Line2.Size = new Size(278, 13);
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Line2.TabIndex = 71;
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Line2.Text = "Wind: 100 mph from the ESE | Humidity: 100%";
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Line2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrimaryLocation_UnitedStates_CurrentConditions_Line1
            // 
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Line1.AutoSize = true;
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Line1.BackColor = System.Drawing.Color.Transparent;
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Line1.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Line1.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Line1.Location = new Point(32, 19);
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Line1.Name = "lblPrimaryLocation_UnitedStates_CurrentConditions_Line1";
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Line1.Size = new Size(185, 13);
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Line1.TabIndex = 70;
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Line1.Text = "100.5 °F | Scattered Clouds";
            this.lblPrimaryLocation_UnitedStates_CurrentConditions_Line1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbPrimaryLocation_UnitedStates_CurrentConditions_Icon
            // 
            this.pbPrimaryLocation_UnitedStates_CurrentConditions_Icon.BackColor = System.Drawing.Color.Transparent;
            this.pbPrimaryLocation_UnitedStates_CurrentConditions_Icon.Location = new Point(1, 18);
            this.pbPrimaryLocation_UnitedStates_CurrentConditions_Icon.Name = "pbPrimaryLocation_UnitedStates_CurrentConditions_Icon";
            this.pbPrimaryLocation_UnitedStates_CurrentConditions_Icon.Size = new Size(29, 29);
            this.pbPrimaryLocation_UnitedStates_CurrentConditions_Icon.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbPrimaryLocation_UnitedStates_CurrentConditions_Icon.TabIndex = 69;
            this.pbPrimaryLocation_UnitedStates_CurrentConditions_Icon.TabStop = false;
            // 
            // lblPrimaryLocation_UnitedStates_Name
            // 
            this.lblPrimaryLocation_UnitedStates_Name.AutoSize = true;
            this.lblPrimaryLocation_UnitedStates_Name.BackColor = System.Drawing.Color.Transparent;
            this.lblPrimaryLocation_UnitedStates_Name.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lblPrimaryLocation_UnitedStates_Name.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.lblPrimaryLocation_UnitedStates_Name.Location = new Point(3, 4);
            this.lblPrimaryLocation_UnitedStates_Name.Name = "lblPrimaryLocation_UnitedStates_Name";
            this.lblPrimaryLocation_UnitedStates_Name.Size = new Size(194, 16);
            this.lblPrimaryLocation_UnitedStates_Name.TabIndex = 66;
            this.lblPrimaryLocation_UnitedStates_Name.Text = "Porterville, California USA";
            this.lblPrimaryLocation_UnitedStates_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInternetConnectionStatus_Text
            // 
            this.lblInternetConnectionStatus_Text.AutoSize = true;
            this.lblInternetConnectionStatus_Text.BackColor = System.Drawing.Color.Transparent;
            this.lblInternetConnectionStatus_Text.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lblInternetConnectionStatus_Text.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.lblInternetConnectionStatus_Text.Location = new Point(19, 60);
            this.lblInternetConnectionStatus_Text.Name = "lblInternetConnectionStatus_Text";
            this.lblInternetConnectionStatus_Text.Size = new Size(163, 13);
            this.lblInternetConnectionStatus_Text.TabIndex = 54;
            this.lblInternetConnectionStatus_Text.Text = "Internet connection: Online";
            this.lblInternetConnectionStatus_Text.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbInternetConnectionStatus_Icon
            // 
            this.pbInternetConnectionStatus_Icon.BackColor = System.Drawing.Color.Transparent;
            this.pbInternetConnectionStatus_Icon.Location = new Point(3, 59);
            this.pbInternetConnectionStatus_Icon.Name = "pbInternetConnectionStatus_Icon";
            this.pbInternetConnectionStatus_Icon.Size = new Size(16, 16);
            this.pbInternetConnectionStatus_Icon.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbInternetConnectionStatus_Icon.TabIndex = 53;
            this.pbInternetConnectionStatus_Icon.TabStop = false;
            // 
            // lblApplication_UpdateAvailable
            // 
            this.lblApplication_UpdateAvailable.BackColor = System.Drawing.Color.Transparent;
            this.lblApplication_UpdateAvailable.Font = new Font("Verdana", 8.0f, FontStyle.Bold);
            this.lblApplication_UpdateAvailable.ForeColor = System.Drawing.Color.Yellow;
            this.lblApplication_UpdateAvailable.Location = new Point(185, 2);
            this.lblApplication_UpdateAvailable.Name = "lblApplication_UpdateAvailable";
            this.lblApplication_UpdateAvailable.Size = new Size(135, 29);
            this.lblApplication_UpdateAvailable.TabIndex = 59;
            this.lblApplication_UpdateAvailable.Text = "Update available Version 20XX.X.XXX";
            this.lblApplication_UpdateAvailable.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblApplication_UpdateAvailable.Visible = false;
            // 
            // lblLastUpdateStatus_Text
            // 
            this.lblLastUpdateStatus_Text.AutoSize = true;
            this.lblLastUpdateStatus_Text.BackColor = System.Drawing.Color.Transparent;
            this.lblLastUpdateStatus_Text.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lblLastUpdateStatus_Text.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.lblLastUpdateStatus_Text.Location = new Point(19, 40);
            this.lblLastUpdateStatus_Text.Name = "lblLastUpdateStatus_Text";
            this.lblLastUpdateStatus_Text.Size = new Size(154, 13);
            this.lblLastUpdateStatus_Text.TabIndex = 52;
            this.lblLastUpdateStatus_Text.Text = "Last update quality: Good";
            this.lblLastUpdateStatus_Text.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbLastUpdateStatus_Icon
            // 
            this.pbLastUpdateStatus_Icon.BackColor = System.Drawing.Color.Transparent;
            this.pbLastUpdateStatus_Icon.Location = new Point(3, 39);
            this.pbLastUpdateStatus_Icon.Name = "pbLastUpdateStatus_Icon";
            this.pbLastUpdateStatus_Icon.Size = new Size(16, 16);
            this.pbLastUpdateStatus_Icon.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbLastUpdateStatus_Icon.TabIndex = 51;
            this.pbLastUpdateStatus_Icon.TabStop = false;
            // 
            // lblApplication_BuildVersion
            // 
            this.lblApplication_BuildVersion.AutoSize = true;
            this.lblApplication_BuildVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblApplication_BuildVersion.Font = new Font("Verdana", 9.0f);
            this.lblApplication_BuildVersion.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblApplication_BuildVersion.Location = new Point(31, 16);
            this.lblApplication_BuildVersion.Name = "lblApplication_BuildVersion";
            this.lblApplication_BuildVersion.Size = new Size(129, 14);
            this.lblApplication_BuildVersion.TabIndex = 50;
            this.lblApplication_BuildVersion.Text = "Version 20XX.X.XXX";
            this.lblApplication_BuildVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbApplication_Icon
            // 
            this.pbApplication_Icon.BackColor = System.Drawing.Color.Transparent;
            this.pbApplication_Icon.Location = new Point(1, 1);
            this.pbApplication_Icon.Name = "pbApplication_Icon";
            this.pbApplication_Icon.Size = new Size(30, 30);
            this.pbApplication_Icon.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbApplication_Icon.TabIndex = 27;
            this.pbApplication_Icon.TabStop = false;
            // 
            // lblCurrentStatus
            // 
            this.lblCurrentStatus.AutoSize = true;
            this.lblCurrentStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentStatus.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lblCurrentStatus.ForeColor = System.Drawing.Color.DimGray;
            this.lblCurrentStatus.Location = new Point(1, 420);
            this.lblCurrentStatus.Name = "lblCurrentStatus";
            this.lblCurrentStatus.Size = new Size(69, 13);
            this.lblCurrentStatus.TabIndex = 26;
            this.lblCurrentStatus.Text = "Progress...";
            this.lblCurrentStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblApplication_Title
            // 
            this.lblApplication_Title.AutoSize = true;
            this.lblApplication_Title.BackColor = System.Drawing.Color.Transparent;
            this.lblApplication_Title.Font = new Font("Verdana", 11.25f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lblApplication_Title.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblApplication_Title.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblApplication_Title.Location = new Point(30, 0);
            this.lblApplication_Title.Name = "lblApplication_Title";
            this.lblApplication_Title.Size = new Size(94, 18);
            this.lblApplication_Title.TabIndex = 21;
            this.lblApplication_Title.Text = "Earth Alerts";
            this.lblApplication_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TaskbarInfoWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(274, 416);
            this.ControlBox = false;
            this.Controls.Add((this.bpMain));
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TaskbarInfoWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Tag = "";
            this.Load += new EventHandler(this.TaskbarIconInfo_Load);
            this.bpMain.ResumeLayout(false);
            this.bpMain.PerformLayout();
            this.pnlPrimaryLocation_Global.ResumeLayout(false);
            this.pnlPrimaryLocation_Global.PerformLayout();
            this.pnlPrimaryLocation_Global_ActiveAlerts.ResumeLayout(false);
            this.pnlPrimaryLocation_Global_ActiveAlerts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPrimaryLocation_Global_MostSignificantAlert_Icon)).EndInit();
            this.pnlPrimaryLocation_Global_CurrentConditions.ResumeLayout(false);
            this.pnlPrimaryLocation_Global_CurrentConditions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPrimaryLocation_Global_CurrentConditions_Icon)).EndInit();
            this.pnlApplication_ActiveAlerts.ResumeLayout(false);
            this.pnlApplication_ActiveAlerts.PerformLayout();
            this.pnlApplication_ActiveAlerts_Summary.ResumeLayout(false);
            this.pnlApplication_ActiveAlerts_Summary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbApplication_ActiveAlerts_Icon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbApplication_MostSignificantAlert_Icon)).EndInit();
            this.pnlPrimaryLocation_UnitedStates.ResumeLayout(false);
            this.pnlPrimaryLocation_UnitedStates.PerformLayout();
            this.pnlPrimaryLocation_UnitedStates_ActiveAlerts.ResumeLayout(false);
            this.pnlPrimaryLocation_UnitedStates_ActiveAlerts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPrimaryLocation_UnitedStates_MostSignificantAlert_Icon)).EndInit();
            this.pnlPrimaryLocation_UnitedStates_CurrentConditions.ResumeLayout(false);
            this.pnlPrimaryLocation_UnitedStates_CurrentConditions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPrimaryLocation_UnitedStates_CurrentConditions_Icon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInternetConnectionStatus_Icon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLastUpdateStatus_Icon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbApplication_Icon)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
