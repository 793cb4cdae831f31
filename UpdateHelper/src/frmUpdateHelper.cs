/*
 * Runs an update as a step sequence driven by a one-second timer: each tick reads the shared
 * Program.g_iCurrentStatus, calls the matching Program step (startup tasks, downloads, extraction,
 * update, cleanup), and copies Program.g_sCurrentStatusText into the status label. Only the
 * cleanup case advances the status here, so the other steps must change g_iCurrentStatus
 * themselves, or the same step runs again on the next tick. Any exception marks the run
 * Unsuccessful and runs cleanup. In a final state the timer stops and the OK button, which exits
 * the application, is enabled; a successful full installation exits at once instead.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using VbPowerPack;

namespace UpdateHelper
{
    public class frmUpdateHelper : Form
    {
        /// <summary>
        /// Fires the step handler; its Elapsed events are routed to the form's thread through
        /// SynchronizingObject, set in the constructor.
        /// </summary>
        private readonly System.Timers.Timer Timer_Updating = new System.Timers.Timer();

        private System.ComponentModel.IContainer components;

        internal VbPowerPack.BlendPanel bpMain;

        internal System.Windows.Forms.PictureBox pbUpdateHelper_ApplicationIcon;

        internal System.Windows.Forms.Label lblSpash_Version;

        internal System.Windows.Forms.Label lblApplicationTitle;

        internal System.Windows.Forms.Label lblCurrentStatus;

        private System.Windows.Forms.Button btnOK;

        private System.Windows.Forms.ProgressBar progbarMain_Updating;

        private System.Windows.Forms.PictureBox pbUpdateHelper;

        public frmUpdateHelper()
        {
            this.InitializeComponent();
            // Minimizes the desktop's other windows so this small form stays in view while the
            // update runs.
            Program.MinimizeAllWindowsOnDesktop();
            base.Icon = Program.GetIcon_FromResource("UpdateHelper.app_images.Application_UpdateHelper.ico");
            this.pbUpdateHelper.Image = Program.GetImage_FromResource("UpdateHelper.app_images.Application_UpdateHelper.ico");
            this.pbUpdateHelper_ApplicationIcon.Image = Program.GetImage_FromResource("UpdateHelper.app_images.Application_Main.png");
            Visible = true;
            this.progbarMain_Updating.Visible = true;
            this.progbarMain_Updating.Refresh();
            // With the form as SynchronizingObject, Elapsed runs on the UI thread, so the handler
            // can update labels and buttons directly; this is set before the timer is enabled.
            this.Timer_Updating.SynchronizingObject = this;
            this.Timer_Updating.Elapsed += new ElapsedEventHandler(this.Timer_Updating_Elapsed);
            // One step per tick, so at least one second passes between consecutive steps.
            Timer_Updating.Interval = 1000.0;
            Timer_Updating.Enabled = true;
            // Turns off the WinForms cross-thread check for every control in the process, not only
            // this form.
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        private void Timer_Updating_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The wait cursor stays until a branch that enables OK resets it.
            Cursor = Cursors.WaitCursor;
            try
            {
                switch (Program.g_iCurrentStatus)
                {
                    case Program.enumCurrent_Status.Begin:
                        // A TEST run skips every step; it leaves the status at Begin and the timer
                        // running, so each tick rewrites the same message and re-enables OK.
                        if (Program.g_iApplication_UpdateType != Program.enumApplication_UpdateType.TEST)
                        {
                            Program.PerformStartupTasks();
                        }
                        else
                        {
                            Program.g_sCurrentStatusText = string.Concat(new string[] { "Update Helper test completed!", Program.g_LF, Program.g_LF, "Press OK to exit the program..." });
                            Show();
                            Cursor = Cursors.Default;
                            this.btnOK.Enabled = true;
                        }
                        break;
                    case Program.enumCurrent_Status.StartupTasksCompleted:
                        Program.PerformDownloads();
                        break;
                    case Program.enumCurrent_Status.DownloadCompleted:
                        Program.MinimizeAllWindowsOnDesktop();
                        Show();
                        Program.PerformExtraction();
                        break;
                    case Program.enumCurrent_Status.ExtractFilesCompleted:
                        Program.PerformUpdate();
                        break;
                    case Program.enumCurrent_Status.UpdateCompleted:
                        Program.g_sCurrentStatusText = "Removing all temporary files...";
                        Program.PerformCleanup();
                        // Cleanup is the only step whose status is set here; the next tick then
                        // reaches the final branch below.
                        Program.g_iCurrentStatus = Program.enumCurrent_Status.Successful;
                        break;
                    case Program.enumCurrent_Status.Unsuccessful:
                    case Program.enumCurrent_Status.Successful:
                        // Stopping the timer ends the tick loop, so the final branch runs once.
                        this.Timer_Updating.Stop();
                        this.progbarMain_Updating.Visible = false;
                        // Lets the progress bar's hiding repaint before the form is reshown or the
                        // application exits.
                        Application.DoEvents();
                        Program.enumCurrent_Status g_iCurrentStatus = Program.g_iCurrentStatus;
                        if (g_iCurrentStatus != Program.enumCurrent_Status.Unsuccessful)
                        {
                            if (g_iCurrentStatus == Program.enumCurrent_Status.Successful)
                            {
                                Program.enumApplication_UpdateType iApplication_UpdateType = Program.g_iApplication_UpdateType;
                                // A full installation exits without waiting for OK; any other type
                                // moves to Successful_RestartNow, which no case handles, and waits
                                // for OK.
                                if (iApplication_UpdateType == Program.enumApplication_UpdateType.FullInstallation)
                                {
                                    Application.Exit();
                                }
                                else
                                {
                                    Program.g_sCurrentStatusText = "Update successful!" + Program.g_LF + Program.g_LF + "Click OK to restart Earth Alerts...";
                                    Program.g_iCurrentStatus = Program.enumCurrent_Status.Successful_RestartNow;
                                    Program.MinimizeAllWindowsOnDesktop();
                                    Show();
                                    Cursor = Cursors.Default;
                                    this.btnOK.Enabled = true;
                                    this.lblCurrentStatus.Text = Program.g_sCurrentStatusText;
                                }
                            }
                        }
                        else
                        {
                            Program.MinimizeAllWindowsOnDesktop();
                            Show();
                            Cursor = Cursors.Default;
                            this.btnOK.Enabled = true;
                            this.lblCurrentStatus.Text = Program.g_sCurrentStatusText;
                        }
                        break;
                }
                // Runs after every handled tick, so the label always mirrors whatever text the
                // step just set.
                this.lblCurrentStatus.Text = Program.g_sCurrentStatusText;
            }
            catch (Exception ex)
            {
                // The next tick then hits the Unsuccessful case, which stops the timer, shows this
                // text and enables OK.
                Program.g_sCurrentStatusText = "Update failed!" + Program.g_LF + Program.g_LF + ex.Message;
                Program.g_iCurrentStatus = Program.enumCurrent_Status.Unsuccessful;
                Program.PerformCleanup();
            }
        }

        /// <summary>
        /// Exits regardless of state; the button is disabled until a test, failed or successful
        /// non-full run enables it.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.bpMain = new VbPowerPack.BlendPanel();
            this.pbUpdateHelper = new System.Windows.Forms.PictureBox();
            this.progbarMain_Updating = new System.Windows.Forms.ProgressBar();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblCurrentStatus = new System.Windows.Forms.Label();
            this.lblSpash_Version = new System.Windows.Forms.Label();
            this.lblApplicationTitle = new System.Windows.Forms.Label();
            this.pbUpdateHelper_ApplicationIcon = new System.Windows.Forms.PictureBox();
            this.bpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbUpdateHelper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUpdateHelper_ApplicationIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // bpMain
            // 
            this.bpMain.Blend = new VbPowerPack.BlendFill(VbPowerPack.BlendStyle.BackwardDiagonal, System.Drawing.Color.CornflowerBlue, System.Drawing.Color.White);
            this.bpMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.bpMain.Controls.Add(this.pbUpdateHelper);
            this.bpMain.Controls.Add(this.progbarMain_Updating);
            this.bpMain.Controls.Add(this.btnOK);
            this.bpMain.Controls.Add(this.lblCurrentStatus);
            this.bpMain.Controls.Add(this.lblSpash_Version);
            this.bpMain.Controls.Add(this.lblApplicationTitle);
            this.bpMain.Controls.Add(this.pbUpdateHelper_ApplicationIcon);
            this.bpMain.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bpMain.Location = new System.Drawing.Point(-2, -2);
            this.bpMain.Name = "bpMain";
            this.bpMain.Size = new System.Drawing.Size(400, 241);
            this.bpMain.TabIndex = 4;
            // 
            // pbUpdateHelper
            // 
            this.pbUpdateHelper.BackColor = System.Drawing.Color.Transparent;
            this.pbUpdateHelper.Location = new System.Drawing.Point(150, 10);
            this.pbUpdateHelper.Name = "pbUpdateHelper";
            this.pbUpdateHelper.Size = new System.Drawing.Size(48, 48);
            this.pbUpdateHelper.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbUpdateHelper.TabIndex = 29;
            this.pbUpdateHelper.TabStop = false;
            // 
            // progbarMain_Updating
            // 
            this.progbarMain_Updating.Location = new System.Drawing.Point(-2, 128);
            this.progbarMain_Updating.Name = "progbarMain_Updating";
            this.progbarMain_Updating.Size = new System.Drawing.Size(400, 16);
            this.progbarMain_Updating.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progbarMain_Updating.TabIndex = 28;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.Enabled = false;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOK.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.Location = new System.Drawing.Point(174, 205);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(54, 23);
            this.btnOK.TabIndex = 27;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblCurrentStatus
            // 
            this.lblCurrentStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentStatus.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCurrentStatus.ForeColor = System.Drawing.Color.Firebrick;
            this.lblCurrentStatus.Location = new System.Drawing.Point(0, 150);
            this.lblCurrentStatus.Name = "lblCurrentStatus";
            this.lblCurrentStatus.Size = new System.Drawing.Size(400, 48);
            this.lblCurrentStatus.TabIndex = 26;
            this.lblCurrentStatus.Text = "Updating Earth Alerts software...";
            this.lblCurrentStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSpash_Version
            // 
            this.lblSpash_Version.BackColor = System.Drawing.Color.Transparent;
            this.lblSpash_Version.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSpash_Version.ForeColor = System.Drawing.Color.Green;
            this.lblSpash_Version.Location = new System.Drawing.Point(0, 90);
            this.lblSpash_Version.Name = "lblSpash_Version";
            this.lblSpash_Version.Size = new System.Drawing.Size(400, 23);
            this.lblSpash_Version.TabIndex = 23;
            this.lblSpash_Version.Text = "Update Helper";
            this.lblSpash_Version.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblApplicationTitle
            // 
            this.lblApplicationTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblApplicationTitle.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblApplicationTitle.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblApplicationTitle.Location = new System.Drawing.Point(0, 67);
            this.lblApplicationTitle.Name = "lblApplicationTitle";
            this.lblApplicationTitle.Size = new System.Drawing.Size(400, 23);
            this.lblApplicationTitle.TabIndex = 21;
            this.lblApplicationTitle.Text = "Earth Alerts";
            this.lblApplicationTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbUpdateHelper_ApplicationIcon
            // 
            this.pbUpdateHelper_ApplicationIcon.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.pbUpdateHelper_ApplicationIcon.Location = new System.Drawing.Point(200, 10);
            this.pbUpdateHelper_ApplicationIcon.Name = "pbUpdateHelper_ApplicationIcon";
            this.pbUpdateHelper_ApplicationIcon.Size = new System.Drawing.Size(48, 48);
            this.pbUpdateHelper_ApplicationIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbUpdateHelper_ApplicationIcon.TabIndex = 15;
            this.pbUpdateHelper_ApplicationIcon.TabStop = false;
            // 
            // frmUpdateHelper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 234);
            this.Controls.Add(this.bpMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpdateHelper";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "";
            this.Text = "Earth Alerts - Update Helper";
            this.bpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbUpdateHelper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUpdateHelper_ApplicationIcon)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
