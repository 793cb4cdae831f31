using System;

namespace EarthAlerts
{
    /// <summary>
    ///     Describes an RSS feed: the channel elements and its items, as read by
    ///     <see cref="RssReader.GetFeed" />.
    /// </summary>
    [Serializable]
    public class FeedRSS
    {
        /// <summary>
        ///     The reason the feed could not be read. Null when the feed was read.
        /// </summary>
        public string ErrorMessage;

        /// <summary>
        ///     The items of the feed. Null when nothing was read (a new FeedRSS, or an error).
        /// </summary>
        public RssItems Items;

        /// <summary>
        ///     The name of the channel.
        /// </summary>
        public string Title;

        /// <summary>
        ///     Phrase or sentence describing the channel.
        /// </summary>
        public string Description;

        /// <summary>
        ///     The URL of the website corresponding to the channel.
        /// </summary>
        public string Link;

        /// <summary>
        ///     The language the channel is written in.
        /// </summary>
        public string Language;

        /// <summary>
        ///     Copyright notice for content in the channel.
        /// </summary>
        public string Copyright;

        /// <summary>
        ///     Email address for person responsible for technical issues relating to channel.
        /// </summary>
        public string Webmaster;

        /// <summary>
        ///     Email address for person responsible for editorial content.
        /// </summary>
        public string ManagingEditor;

        /// <summary>
        ///     The publication date for the content in the channel, as the raw string of the feed.
        /// </summary>
        public string PubDate;

        /// <summary>
        ///     The last time the content of the channel changed, as the raw string of the feed.
        /// </summary>
        public string LastBuildDate;

        /// <summary>
        ///     Categories that the channel belongs to, separated by ", ".
        /// </summary>
        public string Category;

        /// <summary>
        ///     The program used to generate the channel.
        /// </summary>
        public string Generator;

        /// <summary>
        ///     Time to live: number of minutes the channel can be cached.
        /// </summary>
        public string Ttl;

        /// <summary>
        ///     The PICS rating for the channel.
        /// </summary>
        public string Rating;

        /// <summary>
        ///     Hours in which aggregators may skip reading the channel, separated by ", ".
        /// </summary>
        public string Skiphours;

        /// <summary>
        ///     Days in which aggregators may skip reading the channel, separated by ", ".
        /// </summary>
        public string Skipdays;
    }
}
