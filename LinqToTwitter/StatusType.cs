namespace LinqToTwitter
{
    /// <summary>
    /// The kind of status query, which picks the timeline to ask for.
    /// </summary>
    public enum StatusType
    {
        /// <summary>
        /// The newest statuses of all users.
        /// </summary>
        Public,

        /// <summary>
        /// The statuses of a user and of the users it follows.
        /// </summary>
        Friends,

        /// <summary>
        /// The statuses of one user.
        /// </summary>
        User,

        /// <summary>
        /// One status, by its ID.
        /// </summary>
        Show,

        /// <summary>
        /// The statuses that answer the user.
        /// </summary>
        Replies
    }
}
