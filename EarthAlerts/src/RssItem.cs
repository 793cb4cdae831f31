using System;

namespace EarthAlerts
{
    /// <summary>
    ///     Describes an RSS Item
    /// </summary>
    [Serializable]
    public struct RssItem
    {
        /// <summary>
        ///     A title for the item.
        /// </summary>
        public string Title;

        /// <summary>
        ///     The item synopsis.
        /// </summary>
        public string Description;

        /// <summary>
        ///     The URL of hyperlink associated with the item.
        /// </summary>
        public string Link;

        /// <summary>
        ///     Email address of the author of the item.
        /// </summary>
        public string Author;

        /// <summary>
        ///     Comments about the item.
        /// </summary>
        public string Comments;

        /// <summary>
        ///     Indicates when the item was published.
        /// </summary>
        public string PublishDate;

        /// <summary>
        ///     Unique identifier to be used by an Aggregator to identify items
        /// </summary>
        public string Guid;

        /// <summary>
        ///     Latitude of the event in question. 50.1484, for example
        /// </summary>
        public string Latitude;

        /// <summary>
        ///     Longitude of the event in question. -127.4893, for example
        /// </summary>
        public string Longitude;

        /// <summary>
        ///     The Orig Link is the link in the WeatherOnline files that may scroll off the
        ///     end of the RSS feed. This is the archive link that will be alive for a much
        ///     longer time. (There is no guarantee of how long the archive will remain
        ///     active.
        /// </summary>
        public string Origlink;
    }
}
