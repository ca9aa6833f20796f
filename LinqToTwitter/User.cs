namespace LinqToTwitter
{
    /// <summary>
    /// The user who posted a status.
    /// </summary>
    public class User
    {
        /// <summary>
        /// The user's ID.
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// The user's name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The name the user signs in with.
        /// </summary>
        public string ScreenName { get; set; }

        /// <summary>
        /// Where the user is.
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// The user's description of itself.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The address of the user's picture.
        /// </summary>
        public string ProfileImageUrl { get; set; }

        /// <summary>
        /// The user's web address.
        /// </summary>
        public string URL { get; set; }

        /// <summary>
        /// Whether only followers see the user's statuses.
        /// </summary>
        public bool Protected { get; set; }

        /// <summary>
        /// How many users follow this user.
        /// </summary>
        public int FollowersCount { get; set; }
    }
}
