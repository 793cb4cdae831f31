/*
 * Restarts the repeat-sound timers for tsunami, earthquake, volcano, tornado and weather alerts
 * from the settings controls, either for one chosen timer or for all five. Each selected timer is
 * stopped first, then restarted only if the master sound checkbox and that alert's own checkbox
 * are both checked. Any exception goes to Program.HandleTheError.
 */
using System;

namespace EarthAlerts
{
    public partial class frmMain : System.Windows.Forms.Form
    {

        private void Settings_AdjustTimers(enumAdjustTimer iWhichTimer)
        {
            try
            {
                // The loop body runs once in every case: with All, the weather block sets Exit_Do,
                // and with a single timer the while test fails at once.
                bool Exit_Do = false;
                do
                {
                    // The block runs when every timer is requested or when this timer is named.
                    if (iWhichTimer == enumAdjustTimer.All | iWhichTimer == enumAdjustTimer.Sound_Tsunami)
                    {
                        // Stopping first means a timer whose checkboxes are now cleared stays
                        // stopped, and a restarted timer begins a fresh countdown.
                        Timer_PlaySound_Tsunami.Stop();
                        if (chkSettings_Notify_Sound.Checked && chkSettings_Notify_Sound_Tsunami.Checked)
                        {
                            // The frequency control is read as minutes and converted to
                            // milliseconds; 5 becomes 300000.
                            Timer_PlaySound_Tsunami.Interval = Convert.ToDouble(numSettings_Notify_Sound_Tsunami_Frequency.Value) * 60000d;
                            Timer_PlaySound_Tsunami.Start();
                        }
                    }

                    if (iWhichTimer == enumAdjustTimer.All | iWhichTimer == enumAdjustTimer.Sound_Earthquake)
                    {
                        Timer_PlaySound_Earthquake.Stop();
                        if (chkSettings_Notify_Sound.Checked && chkSettings_Notify_Sound_Earthquake.Checked)
                        {
                            Timer_PlaySound_Earthquake.Interval = Convert.ToDouble(numSettings_Notify_Sound_Earthquake_Frequency.Value) * 60000d;
                            Timer_PlaySound_Earthquake.Start();
                        }
                    }

                    if (iWhichTimer == enumAdjustTimer.All | iWhichTimer == enumAdjustTimer.Sound_Volcano)
                    {
                        Timer_PlaySound_Volcano.Stop();
                        if (chkSettings_Notify_Sound.Checked && chkSettings_Notify_Sound_Volcano.Checked)
                        {
                            Timer_PlaySound_Volcano.Interval = Convert.ToDouble(numSettings_Notify_Sound_Volcano_Frequency.Value) * 60000d;
                            Timer_PlaySound_Volcano.Start();
                        }
                    }

                    if (iWhichTimer == enumAdjustTimer.All | iWhichTimer == enumAdjustTimer.Sound_Tornado)
                    {
                        Timer_PlaySound_Tornado.Stop();
                        if (chkSettings_Notify_Sound.Checked && chkSettings_Notify_Sound_Tornado.Checked)
                        {
                            Timer_PlaySound_Tornado.Interval = Convert.ToDouble(numSettings_Notify_Sound_Tornado_Frequency.Value) * 60000d;
                            Timer_PlaySound_Tornado.Start();
                        }
                    }

                    if (iWhichTimer == enumAdjustTimer.All | iWhichTimer == enumAdjustTimer.Sound_Weather)
                    {
                        Timer_PlaySound_Weather.Stop();
                        if (chkSettings_Notify_Sound.Checked && chkSettings_Notify_Sound_Weather.Checked)
                        {
                            Timer_PlaySound_Weather.Interval = Convert.ToDouble(numSettings_Notify_Sound_Weather_Frequency.Value) * 60000d;
                            Timer_PlaySound_Weather.Start();
                        }
                        // Only the weather block, the last one, ends the loop, so all five blocks
                        // run before it exits.
                        Exit_Do = true;
                    }
                }
                while (iWhichTimer == enumAdjustTimer.All && !Exit_Do);
            }
            catch (Exception ex)
            {
                // The string names the method so the handler can report where the failure
                // happened.
                Program.HandleTheError("frmMain - Settings_AdjustTimers", ex, false);
            }
        }
    }
}
