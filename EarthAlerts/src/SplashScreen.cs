/*
 * Shows a startup splash form that is managed through static members. ShowIt creates and shows one
 * instance and pumps messages so it paints. ProgressText writes status lines into it while startup
 * work runs on the same thread. HideIt starts a timer, and after three seconds the timer's handler
 * closes and disposes the form on the UI thread and clears the static reference. The form's Load
 * handler fills its labels from Program.g_oApplicationInfo and the executable's timestamp. ShowIt
 * must come before HideIt, and once the reference is cleared a later ShowIt builds a new splash.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EarthAlerts
{
	public class SplashScreen : System.Windows.Forms.Form
	{
        /// <summary>
        /// Holds the single live splash. It is null before ShowIt and again after the hide delay
        /// elapses.
        /// </summary>
        private static SplashScreen m_oSplash;		// instance within this class
		private System.Timers.Timer Timer_SplashHideDelay = new System.Timers.Timer();

		private System.ComponentModel.IContainer components = null;
		internal VbPowerPack.BlendPanel bpMain;
		internal System.Windows.Forms.PictureBox pbApplicationIcon;
		internal System.Windows.Forms.Label lblBuildVersion;
		internal System.Windows.Forms.Label lblBuildCreated;
		internal System.Windows.Forms.Label lblApplicationVersion;
		internal System.Windows.Forms.Label lblCopyright;
		internal System.Windows.Forms.Label lblApplicationTitle;
		internal System.Windows.Forms.Label lblCurrentStatus;
		internal System.Windows.Forms.PictureBox pbApplicationBanner;


		/// <summary>
		/// Matches Form.Close's void, parameterless signature, so Close can be passed to Invoke.
		/// </summary>
		private delegate void Delegate_Splash_Action();


        #region Constructor


        public SplashScreen()
        {
            InitializeComponent();

            // A System.Timers.Timer raises Elapsed off the UI thread, so closing has to be
            // marshalled.
            Timer_SplashHideDelay.Elapsed += this.Timer_SplashHideDelay_Elapsed;
            // The splash lingers 3000 ms after HideIt. The timer stays disabled until HideIt calls
            // Start.
            Timer_SplashHideDelay.Interval = 3000;
            Timer_SplashHideDelay.Enabled = false;
        }



        #endregion

        #region "Properties"

        public static string ProgressText
		{
			set
			{
				// Progress updates are silently dropped when no splash is showing.
				if (m_oSplash == null)
				{
					return;
				}

				m_oSplash.lblCurrentStatus.Text = value;
				// Repaints at once, since startup work can keep the message loop from painting.
				m_oSplash.Refresh();
			}
		}

		#endregion

        #region "Static Methods"

        public static void ShowIt()
		{
            // Make sure that it is only called once
            if (m_oSplash != null)
            {
                return;
            }

			m_oSplash = new SplashScreen();
			// Clears the designer text "Initializing...", so the status line stays blank until
			// ProgressText sets it.
			m_oSplash.lblCurrentStatus.Text = "";
			m_oSplash.Show();
			// Lets the splash paint before startup work continues on this thread.
			Application.DoEvents();
		}

		/// <summary>
		/// ShowIt must have run first, otherwise m_oSplash is null here.
		/// </summary>
		public static void HideIt()
        {
            // Returns at once, so the splash stays visible and ProgressText still updates it
            // during the delay.
            m_oSplash.Timer_SplashHideDelay.Start();
		}

        #endregion


        #region "Event Handlers"

        /// <summary>
        /// Runs during the Show call in ShowIt, so the labels are filled before DoEvents paints
        /// them.
        /// </summary>
        private void frmSplashScreen_Load(System.Object sender, System.EventArgs e)
		{
			try
			{
                this.Cursor = Cursors.WaitCursor;

                pbApplicationBanner.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Application_Banner.jpg");
                pbApplicationIcon.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Application_Main.png");

                lblApplicationTitle.Text = Program.g_oApplicationInfo.FileDescription;
				// Shows only the major part, for example "Version 2", while the build label below
				// shows all three parts, for example "2.1.345".
				lblApplicationVersion.Text = "Version " + Program.g_oApplicationInfo.ProductMajorPart.ToString();
				lblCopyright.Text = Program.g_oApplicationInfo.LegalCopyright + " by " + Program.g_oApplicationInfo.CompanyName;

				lblBuildVersion.Text = "Build Version:  " + Program.g_oApplicationInfo.ProductMajorPart.ToString() + "."
																  + Program.g_oApplicationInfo.ProductMinorPart.ToString() + "."
																  + Program.g_oApplicationInfo.ProductBuildPart.ToString();
				// The relative file name is resolved against the current working directory.
				string sTempWhenText = "Build Created:  " + System.IO.File.GetLastWriteTime("EarthAlerts.exe").ToString("MMMM d yyyy") + " - " + System.IO.File.GetLastWriteTime("EarthAlerts.exe").ToString("h:mm tt");
				// Some cultures write the time designator as "a.m."/"p.m.", so it is normalised to
				// AM/PM.
				sTempWhenText = sTempWhenText.Replace(" a.m.", " AM");
				sTempWhenText = sTempWhenText.Replace(" p.m.", " PM");
				// Under en-US this gives something like "Build Created:  March 4 2015 - 9:30 PM".
				lblBuildCreated.Text = sTempWhenText;

                this.Refresh();
			}


			catch (Exception ex)
			{
                Program.HandleTheError("frmSplash - frmSplash_Load", ex, true);
			}
		}

        private void Timer_SplashHideDelay_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Stopped first so the close runs only once.
            Timer_SplashHideDelay.Stop();

            if (m_oSplash != null)
            {
                // Close runs on the UI thread through Invoke.
                m_oSplash.Invoke(new Delegate_Splash_Action(m_oSplash.Close));
                m_oSplash.Dispose();
            }

            // Clearing the reference makes ProgressText drop later updates and lets ShowIt create
            // a new splash.
            m_oSplash = null;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each label is a centered row spanning the form width at a fixed y position. The icon is
        /// at 10, the banner at 125 and the status line at 323. Load replaces the placeholder texts
        /// set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.bpMain = new VbPowerPack.BlendPanel();
            this.pbApplicationBanner = new System.Windows.Forms.PictureBox();
            this.lblCurrentStatus = new System.Windows.Forms.Label();
            this.lblBuildVersion = new System.Windows.Forms.Label();
            this.lblBuildCreated = new System.Windows.Forms.Label();
            this.lblApplicationVersion = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.lblApplicationTitle = new System.Windows.Forms.Label();
            this.pbApplicationIcon = new System.Windows.Forms.PictureBox();
            this.bpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbApplicationBanner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbApplicationIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // bpMain
            // 
            this.bpMain.Blend = new VbPowerPack.BlendFill(VbPowerPack.BlendStyle.BackwardDiagonal, System.Drawing.Color.CornflowerBlue, System.Drawing.Color.White);
            this.bpMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.bpMain.Controls.Add(this.pbApplicationBanner);
            this.bpMain.Controls.Add(this.lblCurrentStatus);
            this.bpMain.Controls.Add(this.lblBuildVersion);
            this.bpMain.Controls.Add(this.lblBuildCreated);
            this.bpMain.Controls.Add(this.lblApplicationVersion);
            this.bpMain.Controls.Add(this.lblCopyright);
            this.bpMain.Controls.Add(this.lblApplicationTitle);
            this.bpMain.Controls.Add(this.pbApplicationIcon);
            this.bpMain.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bpMain.Location = new System.Drawing.Point(-2, -2);
            this.bpMain.Name = "bpMain";
            this.bpMain.Size = new System.Drawing.Size(754, 358);
            this.bpMain.TabIndex = 4;
            // 
            // pbApplicationBanner
            // 
            this.pbApplicationBanner.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.pbApplicationBanner.Location = new System.Drawing.Point(0, 125);
            this.pbApplicationBanner.Name = "pbApplicationBanner";
            this.pbApplicationBanner.Size = new System.Drawing.Size(750, 120);
            this.pbApplicationBanner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbApplicationBanner.TabIndex = 27;
            this.pbApplicationBanner.TabStop = false;
            // 
            // lblCurrentStatus
            // 
            this.lblCurrentStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentStatus.Font = new System.Drawing.Font("Verdana", 8F);
            this.lblCurrentStatus.ForeColor = System.Drawing.Color.Firebrick;
            this.lblCurrentStatus.Location = new System.Drawing.Point(0, 323);
            this.lblCurrentStatus.Name = "lblCurrentStatus";
            this.lblCurrentStatus.Size = new System.Drawing.Size(755, 23);
            this.lblCurrentStatus.TabIndex = 26;
            this.lblCurrentStatus.Text = "Initializing...";
            this.lblCurrentStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBuildVersion
            // 
            this.lblBuildVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblBuildVersion.Font = new System.Drawing.Font("Verdana", 8F);
            this.lblBuildVersion.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.lblBuildVersion.Location = new System.Drawing.Point(0, 273);
            this.lblBuildVersion.Name = "lblBuildVersion";
            this.lblBuildVersion.Size = new System.Drawing.Size(750, 20);
            this.lblBuildVersion.TabIndex = 25;
            this.lblBuildVersion.Text = "<Build Version:  File Version Stamp>";
            this.lblBuildVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBuildCreated
            // 
            this.lblBuildCreated.BackColor = System.Drawing.Color.Transparent;
            this.lblBuildCreated.Font = new System.Drawing.Font("Verdana", 8F);
            this.lblBuildCreated.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.lblBuildCreated.Location = new System.Drawing.Point(0, 293);
            this.lblBuildCreated.Name = "lblBuildCreated";
            this.lblBuildCreated.Size = new System.Drawing.Size(750, 20);
            this.lblBuildCreated.TabIndex = 24;
            this.lblBuildCreated.Text = "<Build Created:  File Date && Time Stamp>";
            this.lblBuildCreated.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblApplicationVersion
            // 
            this.lblApplicationVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblApplicationVersion.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblApplicationVersion.ForeColor = System.Drawing.Color.Green;
            this.lblApplicationVersion.Location = new System.Drawing.Point(0, 97);
            this.lblApplicationVersion.Name = "lblApplicationVersion";
            this.lblApplicationVersion.Size = new System.Drawing.Size(750, 23);
            this.lblApplicationVersion.TabIndex = 23;
            this.lblApplicationVersion.Text = "<Version Info>";
            this.lblApplicationVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCopyright
            // 
            this.lblCopyright.BackColor = System.Drawing.Color.Transparent;
            this.lblCopyright.Font = new System.Drawing.Font("Verdana", 8F);
            this.lblCopyright.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.lblCopyright.Location = new System.Drawing.Point(0, 253);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(750, 20);
            this.lblCopyright.TabIndex = 22;
            this.lblCopyright.Text = "<Copyright 2007 - Harbor Lane Software>";
            this.lblCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblApplicationTitle
            // 
            this.lblApplicationTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblApplicationTitle.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblApplicationTitle.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblApplicationTitle.Location = new System.Drawing.Point(0, 69);
            this.lblApplicationTitle.Name = "lblApplicationTitle";
            this.lblApplicationTitle.Size = new System.Drawing.Size(750, 23);
            this.lblApplicationTitle.TabIndex = 21;
            this.lblApplicationTitle.Text = "<Application Title>";
            this.lblApplicationTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbApplicationIcon
            // 
            this.pbApplicationIcon.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.pbApplicationIcon.Location = new System.Drawing.Point(347, 10);
            this.pbApplicationIcon.Name = "pbApplicationIcon";
            this.pbApplicationIcon.Size = new System.Drawing.Size(54, 54);
            this.pbApplicationIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbApplicationIcon.TabIndex = 15;
            this.pbApplicationIcon.TabStop = false;
            // 
            // SplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(746, 349);
            this.ControlBox = false;
            this.Controls.Add(this.bpMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplashScreen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "";
            this.Load += new System.EventHandler(this.frmSplashScreen_Load);
            this.bpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbApplicationBanner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbApplicationIcon)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
