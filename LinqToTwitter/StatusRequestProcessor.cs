/*
 * Serves status queries in three steps that run in order. GetParameters flattens the where
 * lambda's && chain into a map from member name to string value for the QueryMembers comparisons.
 * BuildURL picks a path from the Type entry and adds ID as a path segment and Since, SinceID,
 * Count and Page as a query string. ProcessResults turns the XML reply back into Status objects.
 * BaseUrl is the only instance state and is joined by plain concatenation, so it must end with
 * '/'.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Linq;

namespace LinqToTwitter
{
    /// <summary>
    /// Turns status queries into timeline URLs and Twitter's statuses into Status objects.
    /// </summary>
    internal class StatusRequestProcessor : IRequestProcessor
    {
        /// <summary>
        /// The Status members that a where clause may compare to a value.
        /// </summary>
        private static readonly string[] QueryMembers = new string[] { "Type", "ID", "Since", "SinceID", "Count", "Page" };

        /// <summary>
        /// The address that the API's paths are added to.
        /// </summary>
        public string BaseUrl { get; set; }

        /// <summary>
        /// Reads each member == value of the where lambda, joined by &amp;&amp;, into an entry
        /// keyed by the member's name.
        /// </summary>
        public Dictionary<string, string> GetParameters(LambdaExpression lambdaExpression)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            AddParameters(lambdaExpression.Body, parameters);
            return parameters;
        }

        private static void AddParameters(Expression expression, Dictionary<string, string> parameters)
        {
            // Only && is split. Any other node, such as an || or a < comparison, fails the
            // equality test for every member and adds nothing.
            if (expression.NodeType == ExpressionType.AndAlso)
            {
                AddParameters(((BinaryExpression)expression).Left, parameters);
                AddParameters(((BinaryExpression)expression).Right, parameters);
                return;
            }

            // Each member is tested against the same node. If a member appears twice, as in s.Page
            // == 1 && s.Page == 2, the indexer keeps the last value, 2.
            foreach (string memberName in QueryMembers)
            {
                if (ExpressionTreeHelpers.IsMemberEqualsValueExpression(expression, typeof(Status), memberName))
                {
                    // The value may sit on either side of ==. A captured local such as the
                    // example's firstID is a member access on a closure, so GetValueFromExpression
                    // compiles and runs it to get the string.
                    parameters[memberName] = ExpressionTreeHelpers.GetValueFromEqualsExpression((BinaryExpression)expression, typeof(Status), memberName);
                }
            }
        }

        /// <summary>
        /// Builds the URL for the query's Type.
        /// </summary>
        public string BuildURL(Dictionary<string, string> parameters)
        {
            // Without a Type the URL cannot be chosen, so the query is rejected before any request
            // is made.
            if (!parameters.ContainsKey("Type"))
            {
                throw new InvalidQueryException("The where clause must give a Type, such as s.Type == StatusType.Public.");
            }

            // Enum.Parse accepts either a name such as Friends or a numeric string such as "1".
            // Either form, as read from the lambda, parses to the same case.
            switch ((StatusType)Enum.Parse(typeof(StatusType), parameters["Type"]))
            {
                case StatusType.Public:
                    return BuildPublicUrl();
                case StatusType.Friends:
                    return BuildFriendUrl(parameters);
                case StatusType.User:
                    return BuildUserUrl(parameters);
                case StatusType.Show:
                    return BuildShowUrl(parameters);
                case StatusType.Replies:
                    return BuildRepliesUrl(parameters);
                default:
                    // This is reached when the value is a number that names no member, for example
                    // "7", which Enum.Parse still accepts.
                    throw new InvalidQueryException("There is no status query of Type " + parameters["Type"] + ".");
            }
        }

        private string BuildPublicUrl()
        {
            // The public timeline ignores every other parameter, including ID, Since and Count.
            return BaseUrl + "statuses/public_timeline.xml";
        }

        private string BuildFriendUrl(Dictionary<string, string> parameters)
        {
            // An ID selects whose timeline is read, for example ID "12" turns
            // statuses/friends_timeline.xml into statuses/friends_timeline/12.xml.
            string url = TransformIDUrl(parameters, BaseUrl + "statuses/friends_timeline.xml");
            return BuildFriendRepliesAndUrlParameters(parameters, url);
        }

        private string BuildUserUrl(Dictionary<string, string> parameters)
        {
            string url = TransformIDUrl(parameters, BaseUrl + "statuses/user_timeline.xml");
            return BuildFriendRepliesAndUrlParameters(parameters, url);
        }

        private string BuildShowUrl(Dictionary<string, string> parameters)
        {
            // Show takes only an ID. Any Since, SinceID, Count or Page is ignored, and without an
            // ID the bare statuses/show.xml is returned.
            return TransformIDUrl(parameters, BaseUrl + "statuses/show.xml");
        }

        /// <summary>
        /// Replies take since, since_id and page, but no count.
        /// </summary>
        private string BuildRepliesUrl(Dictionary<string, string> parameters)
        {
            // The copy lets Count be dropped without changing the caller's dictionary. Replies
            // also skips TransformIDUrl, so an ID has no effect here.
            Dictionary<string, string> repliesParameters = new Dictionary<string, string>(parameters);
            repliesParameters.Remove("Count");
            return BuildFriendRepliesAndUrlParameters(repliesParameters, BaseUrl + "statuses/replies.xml");
        }

        /// <summary>
        /// With an ID, .../NAME.xml becomes .../NAME/ID.xml; without one the url is unchanged.
        /// </summary>
        private static string TransformIDUrl(Dictionary<string, string> parameters, string url)
        {
            if (!parameters.ContainsKey("ID"))
            {
                return url;
            }

            // Each URL passed in ends in .xml, so the cut keeps everything before it.
            // EscapeDataString turns a '/' in the ID into %2F, so the ID stays a single path
            // segment.
            return url.Substring(0, url.LastIndexOf(".xml")) + "/" + Uri.EscapeDataString(parameters["ID"]) + ".xml";
        }

        /// <summary>
        /// Appends since (an HTTP date), since_id, count and page, each only when given.
        /// </summary>
        private string BuildFriendRepliesAndUrlParameters(Dictionary<string, string> parameters, string url)
        {
            List<string> query = new List<string>();
            if (parameters.ContainsKey("Since"))
            {
                // GetValueFromExpression wrote the time in round-trip form, and RoundtripKind
                // restores its kind. A local time is therefore shifted to UTC, and a UTC time is
                // left as it is, before it is formatted as an RFC 1123 date.
                DateTime since = DateTime.Parse(parameters["Since"], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                query.Add("since=" + Uri.EscapeDataString(since.ToUniversalTime().ToString("r", CultureInfo.InvariantCulture)));
            }

            if (parameters.ContainsKey("SinceID"))
            {
                query.Add("since_id=" + Uri.EscapeDataString(parameters["SinceID"]));
            }

            if (parameters.ContainsKey("Count"))
            {
                query.Add("count=" + Uri.EscapeDataString(parameters["Count"]));
            }

            if (parameters.ContainsKey("Page"))
            {
                query.Add("page=" + Uri.EscapeDataString(parameters["Page"]));
            }

            // With no optional parameters the URL is returned without a trailing '?'.
            if (query.Count == 0)
            {
                return url;
            }

            // The query string order is fixed as since, since_id, count, page, whatever order the
            // where clause used.
            return url + "?" + string.Join("&", query.ToArray());
        }

        /// <summary>
        /// Turns a statuses element, or one status element, into Status objects with their User.
        /// </summary>
        public IQueryable ProcessResults(XElement twitterResponse)
        {
            // A root named statuses yields one Status per status child. Any other root is read as
            // a single status.
            IEnumerable<XElement> statusElements = twitterResponse.Name == "statuses" ?
                twitterResponse.Elements("status") : new XElement[] { twitterResponse };
            var statuses =
                from status in statusElements
                let user = status.Element("user")
                select new Status
                {
                    // A missing child element makes Element return null, and reading Value then
                    // throws. The text's offset is applied, and AdjustToUniversal yields a UTC
                    // time.
                    CreatedAt = DateTime.ParseExact(status.Element("created_at").Value, "ddd MMM dd HH:mm:ss zzz yyyy", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal),
                    ID = status.Element("id").Value,
                    Text = status.Element("text").Value,
                    Source = status.Element("source").Value,
                    Truncated = bool.Parse(status.Element("truncated").Value),
                    InReplyToStatusID = status.Element("in_reply_to_status_id").Value,
                    InReplyToUserID = status.Element("in_reply_to_user_id").Value,
                    Favorited = bool.Parse(status.Element("favorited").Value),
                    User = new User
                    {
                        ID = user.Element("id").Value,
                        Name = user.Element("name").Value,
                        ScreenName = user.Element("screen_name").Value,
                        Location = user.Element("location").Value,
                        Description = user.Element("description").Value,
                        ProfileImageUrl = user.Element("profile_image_url").Value,
                        URL = user.Element("url").Value,
                        Protected = bool.Parse(user.Element("protected").Value),
                        FollowersCount = int.Parse(user.Element("followers_count").Value)
                    }
                };
            // ToList parses every element now, so malformed XML throws here rather than when the
            // caller enumerates. The IQueryable returned runs over that in-memory list.
            return statuses.ToList().AsQueryable();
        }
    }
}
