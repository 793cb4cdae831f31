namespace EarthAlerts
{
    /// <summary>
    ///     Represents the method that will handle the
    ///     <see cref="RssReader.RssReaderErrorEvt" /> event of a
    ///     <see cref="RssReader" />.
    /// </summary>
    public delegate void RssReaderErrorEventHandler(object sender, RssReaderErrorEventArgs e);
}
