/*
 * Drives the update form in TEST mode under xUnit. It reads the form's private controls by
 * reflection and pumps the message loop while polling. It then checks that the OK button and the
 * completion text appear without the shared status moving on.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using UpdateHelper;
using Xunit;

/// <summary>
/// Tests in this collection share Program's static state, and xUnit runs the tests of one
/// collection one after another rather than in parallel.
/// </summary>
[Collection("UpdateHelper")]
public class UpdateHelperTests
{
    /// <summary>
    /// Reads an instance field, public or not, by name; a name that is not a field of the runtime
    /// type makes GetField return null and the call fail.
    /// </summary>
    internal static T Field<T>(object o, string name) =>
        (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

    /// <summary>
    /// Returns silently on timeout, so callers assert afterwards; DoEvents lets queued UI-thread
    /// work run between the 100 ms sleeps.
    /// </summary>
    internal static void WaitFor(Func<bool> done, int seconds)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!done() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(100);
        }
    }

    [Fact]
    public void TestModeShowsCompletedTextAndEnablesOK()
    {
        Program.g_iApplication_UpdateType = Program.enumApplication_UpdateType.TEST;
        Program.g_iCurrentStatus = Program.enumCurrent_Status.Begin;
        using (var form = new frmUpdateHelper())
        using (Field<System.Timers.Timer>(form, "Timer_Updating"))   // a disposed form's timer would go on driving the shared state
        {
            Button ok = Field<Button>(form, "btnOK");
            Assert.False(ok.Enabled);
            WaitFor(() => ok.Enabled && Field<Label>(form, "lblCurrentStatus").Text == Program.g_sCurrentStatusText, 10);   // the timer's thread sets the text just after
            Assert.True(ok.Enabled);
            Assert.StartsWith("Update Helper test completed!", Field<Label>(form, "lblCurrentStatus").Text);
            Assert.Equal(Program.enumCurrent_Status.Begin, Program.g_iCurrentStatus);
        }
    }
}
