/*
 * These tests check the rules that the job tests depend on, one part at a time and without any
 * server. They reach internal types and members through their _Accessor and _Impl wrappers. A
 * request processor is built through TwitterContext's own private factory, and each test then
 * feeds it a where lambda, a parameter dictionary or XML by hand. Other tests check the expression
 * visitor, TypeSystem, the expression helpers and each accessor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Linq;
using LinqToTwitter;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace LinqToTwitterTest
{
    /// <summary>
    /// The rules the jobs rest on, reached through src/'s accessors.
    /// </summary>
    [TestClass]
    public class RuleTests
    {
        /// <summary>
        /// A format template for one status element. {0} is the ID, {1} the text, {2} the truncated
        /// flag, and {3} and {4} are the reply status and reply user IDs, which can be left empty.
        /// </summary>
        private const string StatusXml =
            "<status><created_at>Wed Dec 17 10:00:00 +0000 2008</created_at><id>{0}</id><text>{1}</text>" +
            "<source>web</source><truncated>{2}</truncated><in_reply_to_status_id>{3}</in_reply_to_status_id>" +
            "<in_reply_to_user_id>{4}</in_reply_to_user_id><favorited>false</favorited><user><id>2</id><name>Ann</name>" +
            "<screen_name>ann</screen_name><location>Here</location><description>me</description>" +
            "<profile_image_url>p.png</profile_image_url><url>u</url><protected>true</protected>" +
            "<followers_count>7</followers_count></user></status>";

        /// <summary>
        /// Gives the visitor test a target for object initializers with a nested member binding, a
        /// collection binding and a plain assignment.
        /// </summary>
        private class Box
        {
            public Status Status = new Status();
            public List<int> Items = new List<int>();
            public string Name;
        }

        private static IRequestProcessor CreateRequestProcessor()
        {
            TwitterContext context = new TwitterContext("joe", "secret");
            context.BaseUrl = "http://localhost/";
            // Going through the context's own factory checks that BaseUrl is copied onto the
            // processor. Null is passed as the expression, just as UpdateStatus and Destroy do.
            return TwitterContext_Accessor.AttachShadow(context).CreateRequestProcessor(null);
        }

        private static StatusRequestProcessor_Accessor Processor()
        {
            return StatusRequestProcessor_Accessor.AttachShadow(CreateRequestProcessor());
        }

        [TestMethod]
        public void GetParametersReadsEachMemberEqualsValueJoinedByAndAlso()
        {
            int page = 3;
            DateTime since = new DateTime(2008, 12, 17, 10, 0, 0, DateTimeKind.Utc);
            // This mixes member == value with value == member, reads captured locals (since, page)
            // as values, and adds Text, which GetParameters is expected to skip because it is not
            // a query member.
            Expression<Func<Status, bool>> where = s =>
                s.Type == StatusType.Friends && "joe" == s.ID && s.Since == since &&
                s.SinceID == 5 && s.Count == 10 && page == s.Page && s.Text == "not a query member";

            Dictionary<string, string> parameters = Processor().GetParameters(where);

            // Type is stored as its number and Since in round-trip UTC form, and every value is
            // kept as a string.
            CollectionAssert.AreEquivalent(
                new[] { "Type=1", "ID=joe", "Since=2008-12-17T10:00:00.0000000Z", "SinceID=5", "Count=10", "Page=3" },
                parameters.Select(p => p.Key + "=" + p.Value).ToArray());
        }

        [TestMethod]
        public void BuildURLPicksTheTimelineOfTheTypeWithItsIDAndQueryString()
        {
            StatusRequestProcessor_Accessor processor = Processor();
            // Splits "a=b&c=d" into a dictionary, so each case can be written the way
            // GetParameters would produce it.
            Func<string, Dictionary<string, string>> parameters = text =>
                text.Split('&').Select(p => p.Split('=')).ToDictionary(p => p[0], p => p[1]);

            // The public timeline takes no query string, so Count is dropped.
            Assert.AreEqual("http://localhost/statuses/public_timeline.xml", processor.BuildURL(parameters("Type=0&Count=5")));
            // The ID goes into the path, while Since is rewritten in the HTTP date format and
            // escaped.
            Assert.AreEqual(
                "http://localhost/statuses/friends_timeline/joe.xml?since=Wed%2C%2017%20Dec%202008%2010%3A00%3A00%20GMT&since_id=5&count=10&page=2",
                processor.BuildURL(parameters("Type=1&ID=joe&Since=2008-12-17T10:00:00.0000000Z&SinceID=5&Count=10&Page=2")));
            // Without an ID, the user timeline has no ID segment, but Count is still sent.
            Assert.AreEqual("http://localhost/statuses/user_timeline.xml?count=3", processor.BuildURL(parameters("Type=2&Count=3")));
            Assert.AreEqual("http://localhost/statuses/show/7.xml", processor.BuildURL(parameters("Type=3&ID=7")));
            // For replies, Count is dropped while since_id and page are kept.
            Assert.AreEqual("http://localhost/statuses/replies.xml?since_id=4&page=2", processor.BuildURL(parameters("Type=4&SinceID=4&Count=10&Page=2")));
        }

        [TestMethod]
        public void ProcessResultsReadsAStatusesListAndASingleStatus()
        {
            StatusRequestProcessor_Accessor processor = Processor();
            XElement list = XElement.Parse("<statuses type=\"array\">" +
                string.Format(StatusXml, "9", "second", "true", "8", "1") +
                string.Format(StatusXml, "8", "first", "false", "", "") + "</statuses>");

            List<Status> statuses = processor.ProcessResults(list).Cast<Status>().ToList();
            // A bare status root gives one status, and a statuses root gives each child in
            // document order.
            Status single = processor.ProcessResults(XElement.Parse(string.Format(StatusXml, "8", "first", "false", "", ""))).Cast<Status>().Single();

            CollectionAssert.AreEqual(new[] { "9", "8" }, statuses.Select(s => s.ID).ToArray());
            Status second = statuses[0];
            Assert.AreEqual(new DateTime(2008, 12, 17, 10, 0, 0, DateTimeKind.Utc), second.CreatedAt);
            // The parsed CreatedAt has to be marked as UTC, not only equal in value.
            Assert.AreEqual(DateTimeKind.Utc, second.CreatedAt.Kind);
            Assert.AreEqual("second|web|True|8|1|False", string.Join("|", second.Text, second.Source, second.Truncated, second.InReplyToStatusID, second.InReplyToUserID, second.Favorited));
            User user = second.User;
            Assert.AreEqual("2|Ann|ann|Here|me|p.png|u|True|7", string.Join("|", user.ID, user.Name, user.ScreenName, user.Location, user.Description, user.ProfileImageUrl, user.URL, user.Protected, user.FollowersCount));
            Assert.AreEqual("first", single.Text);
            // An empty in_reply_to element is read as an empty string, not null.
            Assert.AreEqual("", single.InReplyToStatusID);
        }

        [TestMethod]
        public void ExpressionVisitorHandsBackTheSameTreeWhenNothingChanged()
        {
            Func<int, int> twice = x => x * 2;
            // This covers unary, conditional, type-test, coalesce, list-init, member-init with
            // nested bindings, invocation, array-bounds, nested-lambda and method-call nodes.
            Expression<Func<Status, object>> lambda = s => new object[]
            {
                -s.Count + 1,
                s.Text is string ? s.Text.ToUpper() : s.Source ?? "web",
                new List<int> { s.Page },
                new Box { Status = { Text = "a" }, Items = { 1 }, Name = s.Text },
                twice(s.Page),
                new int[s.Count],
                s.User.Name.Select(c => c).Count()
            };
            // WhereClauseFinder is internal, so it is created through reflection with nonPublic
            // set.
            object finder = Activator.CreateInstance(typeof(Status).Assembly.GetType("LinqToTwitter.WhereClauseFinder"), true);

            // There is no Where call in the tree, so nothing changes, and every rebuilt node has
            // to come back as the same instance, right up to the root.
            Assert.AreSame(lambda, ExpressionVisitor_Accessor.AttachShadow(finder).Visit(lambda));
        }

        [TestMethod]
        public void TypeSystemFindsTheElementTypeOfASequence()
        {
            Assert.AreEqual(typeof(Status), TypeSystem_Accessor.GetElementType(typeof(TwitterQueryable<Status>)));
            // TwitterQueryable<Status> is found through its IEnumerable<Status> interface, and an
            // array through its element type.
            Assert.AreEqual(typeof(Status), TypeSystem_Accessor.GetElementType(typeof(Status[])));
            Assert.AreEqual(typeof(Status), TypeSystem_Accessor.GetElementType(typeof(Status)));
            // string is treated as no sequence, so it is not seen as a sequence of char.
            Assert.AreEqual(typeof(string), TypeSystem_Accessor.GetElementType(typeof(string)));
            Assert.IsNull(TypeSystem_Accessor.FindIEnumerable(typeof(int)));
        }

        [TestMethod]
        public void ExpressionTreeHelpersTellAMemberOnANonEqualNode()
        {
            Expression<Func<Status, bool>> where = s => s.Count > 5;
            BinaryExpression body = (BinaryExpression)where.Body;

            // s.Count > 5 is not an Equal node, so it fails even though its left side is the right
            // member.
            Assert.IsFalse(ExpressionTreeHelpers_Accessor.IsMemberEqualsValueExpression(body, typeof(Status), "Count"));
            Assert.IsTrue(ExpressionTreeHelpers_Accessor.IsSpecificMemberExpression(body.Left, typeof(Status), "Count"));
            Assert.IsFalse(ExpressionTreeHelpers_Accessor.IsSpecificMemberExpression(body.Left, typeof(Status), "Page"));
            // A member with the right name on another declaring type does not match.
            Assert.IsFalse(ExpressionTreeHelpers_Accessor.IsSpecificMemberExpression(body.Left, typeof(User), "Count"));
            // The constant on the right comes back as a string.
            Assert.AreEqual("5", ExpressionTreeHelpers_Accessor.GetValueFromExpression(body.Right));
        }

        [TestMethod]
        public void EachAccessorReachesItsTarget()
        {
            Status status = new Status();
            status.User = new User();
            Status_Accessor.AttachShadow(status).Text = "hi";
            User_Accessor.AttachShadow(status.User).FollowersCount = 3;
            InvalidQueryException_Accessor exception = InvalidQueryException_Accessor.AttachShadow(new InvalidQueryException("no Type"));
            TwitterContext context = new TwitterContext("joe", "secret");
            TwitterQueryable_Accessor<Status> queryable = TwitterQueryable_Accessor<Status>.AttachShadow(context.Status);

            Assert.AreEqual("hi", status.Text);
            Assert.AreEqual(3, status.User.FollowersCount);
            Assert.AreEqual("no Type", exception.message);
            // Message adds a prefix to the stored message text.
            Assert.AreEqual("Invalid query: no Type", exception.Message);
            Assert.AreEqual(typeof(Status), queryable.ElementType);
            Assert.AreSame(context, TwitterQueryProvider_Accessor.AttachShadow(queryable.Provider).Context);
            Assert.AreEqual(StatusType.Replies, StatusType_Accessor.Replies);
            // A default-valued StatusType equals Public.
            Assert.AreEqual((int)StatusType.Public, new StatusType_Accessor().value__);
            Assert.AreEqual("http://localhost/", IRequestProcessor_Impl.AttachShadow(CreateRequestProcessor()).BaseUrl);
        }
    }
}
