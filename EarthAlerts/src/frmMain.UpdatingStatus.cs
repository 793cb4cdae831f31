/*
 * Refreshes the main form's display of the updater's state. While an update is running, each call
 * swaps the window and tray icon between the updating and idle icons, so repeated calls make it
 * flash. The status line colour is then set through Invoke, which runs it on the form's UI thread.
 * In taskbar mode only the taskbar is refreshed; otherwise the updater's message and status icon
 * are written to the status line. Any exception is passed to Program.HandleTheError.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Windows;
using System.ServiceModel;

namespace EarthAlerts
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        private void Main_Updating_RefreshStatus()
        {
            try
            {
                // The icon flip happens only in this state; in any other state the icon is left as
                // it is.
                if (m_iUpdatingStatusCheck == enumUpdatingStatusCheck.UpdatingNow)
                {
                    //Switch Taskbar Icon (System Tray Icon) between messge and nomessage...
                    switch (m_iUpdatingIconMode)
                    {
                        case enumUpdatingIconMode.FlashOFF:
                            m_iUpdatingIconMode = enumUpdatingIconMode.FlashON;
                            this.Icon = oTaskbarIcon_Status_Updating;
                            oTaskbarIcon.Icon = oTaskbarIcon_Status_Updating;
                            break;
                        case enumUpdatingIconMode.FlashON:
                            m_iUpdatingIconMode = enumUpdatingIconMode.FlashOFF;
                            this.Icon = oTaskbarIcon_Status_Idle;
                            oTaskbarIcon.Icon = oTaskbarIcon_Status_Idle;
                            break;
                    }

                    //Change the Icon/Color (if necessary)
                    this.Invoke(new Delegate_Action_TwoParams_Bool(Main_Set_StatusLine_ColorText_LastUpdate_InternetConnection), new Object[] { true, false });
                }
                else
                {
                    // This is the same call as in the updating branch, but the first flag is false
                    // here and true there.
                    this.Invoke(new Delegate_Action_TwoParams_Bool(Main_Set_StatusLine_ColorText_LastUpdate_InternetConnection), new Object[] { false, false });
                }

                // Taskbar mode skips the status line text and icon.
                if (m_bIsTaskbarMode == true)
                {
                    Main_Set_Taskbar();
                }
                else
                {
                    //Update the Uppdater Text
                    string sStatusLineMessage_Current;
                    sStatusLineMessage_Current = UPDATER.StatusMessage_CurrentMode;//Status line has limited display space, so chop that down...
                    // For example, a 90-character message containing one "..." shrinks to 87
                    // characters and is then cut to 82. Messages of 82 characters or fewer are
                    // shown unchanged.
                    if (sStatusLineMessage_Current.Length > 82)
                    {
                        sStatusLineMessage_Current = sStatusLineMessage_Current.Replace("...", "");
                        sStatusLineMessage_Current = Program.SubString_Left(sStatusLineMessage_Current, 82);
                    }
                    tsslMain_StatusLine_Current.Text = sStatusLineMessage_Current;

                    Main_Set_StatusLine_Icon_LastUpdate_InternetConnection();
                }
            }
            catch (Exception ex)
            {
                // The last argument is true only when the form is not in taskbar mode.
                Program.HandleTheError("frmMain - Main_Updating_RefreshStatus", ex, (!(m_bIsTaskbarMode)));
            }
        }
    }
}
