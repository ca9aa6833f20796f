using System;

namespace LinqToTwitter
{
    /// <summary>
    /// A status: its query fields (Type, Since, SinceID, Count, Page) narrow a query, its data
    /// fields come back from Twitter.
    /// </summary>
    public class Status
    {
        /// <summary>
        /// The kind of query.
        /// </summary>
        public StatusType Type { get; set; }

        /// <summary>
        /// Only statuses created after this time.
        /// </summary>
        public DateTime Since { get; set; }

        /// <summary>
        /// Only statuses with a greater ID.
        /// </summary>
        public int SinceID { get; set; }

        /// <summary>
        /// How many statuses a page holds.
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// Which page of statuses.
        /// </summary>
        public int Page { get; set; }

        /// <summary>
        /// When the status was posted.
        /// </summary>
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// The status ID; in a query, the status to show or the user whose timeline to read.
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// The status text.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// The program the status was posted with.
        /// </summary>
        public string Source { get; set; }

        /// <summary>
        /// Whether the text was cut.
        /// </summary>
        public bool Truncated { get; set; }

        /// <summary>
        /// The ID of the status this one answers.
        /// </summary>
        public string InReplyToStatusID { get; set; }

        /// <summary>
        /// The ID of the user this status answers.
        /// </summary>
        public string InReplyToUserID { get; set; }

        /// <summary>
        /// Whether the user marked the status a favorite.
        /// </summary>
        public bool Favorited { get; set; }

        /// <summary>
        /// The user who posted the status.
        /// </summary>
        public User User { get; set; }
    }
}
