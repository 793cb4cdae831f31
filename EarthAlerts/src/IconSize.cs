namespace EarthAlerts
{
    /// <summary>
    /// Small = Icon size in 32x32 (10KB), Large = 72x72 (22KB), Shell = 48x48 (16KB)
    /// </summary>
    public enum IconSize
    {
        /// <summary>
        /// Values are implicit, so Large is 0, Small 1 and Shell 2; reordering changes them.
        /// </summary>
        Large,
        Small,
        Shell
    }
}
