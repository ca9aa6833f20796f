using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using LinqToTwitter;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace LinqToTwitterTest
{
    /// <summary>
    /// One test a job, through TwitterContext as a caller uses it, against the host stand-in
    /// started in-process on a free loopback port. joe follows ann; bob follows no one.
    /// </summary>
    [TestClass]
    public class JobTests
    {
        private TwitterStandIn.TwitterStandIn standIn;
        private string baseUrl;
        private TwitterContext joe;
        private TwitterContext ann;
        private TwitterContext bob;

        /// <summary>
        /// Binding to port 0 lets the system pick a free port, which is read back before the
        /// listener is released so the server can take it.
        /// </summary>
        private static string FreeLoopbackUrl()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return "http://127.0.0.1:" + port + "/";
        }

        private static TwitterContext Context(string userName, string password, string baseUrl)
        {
            // BaseUrl is set after construction because the constructor always points the context
            // at the public host.
            TwitterContext context = new TwitterContext(userName, password);
            context.BaseUrl = baseUrl;
            return context;
        }

        private static string Post(TwitterContext context, string text)
        {
            // UpdateStatus returns a query over the parsed answer, and Single enumerates it and
            // checks that exactly one status came back.
            return context.UpdateStatus(text).Single().ID;
        }

        private static string[] Texts(IEnumerable<Status> statuses)
        {
            return statuses.Select(s => s.Text).ToArray();
        }

        private static HttpStatusCode StatusCodeOf(Action request)
        {
            // WebClient reports an HTTP error status as a WebException whose Response holds the
            // status code. ThrowsExactly also fails on a subclass of WebException.
            WebException error = Assert.ThrowsExactly<WebException>(request);
            return ((HttpWebResponse)error.Response).StatusCode;
        }

        [TestInitialize]
        public void StartStandIn()
        {
            baseUrl = FreeLoopbackUrl();
            // Each password here is the one that the matching context below signs in with.
            standIn = new TwitterStandIn.TwitterStandIn(new[] { "joe:secret:ann", "ann:pass", "bob:word" });
            standIn.Start(baseUrl);
            joe = Context("joe", "secret", baseUrl);
            ann = Context("ann", "pass", baseUrl);
            bob = Context("bob", "word", baseUrl);
        }

        [TestCleanup]
        public void StopStandIn()
        {
            standIn.Stop();
        }

        [TestMethod]
        public void PublicTimelineGivesTheNewestStatusesOfAllUsersWithTheirUser()
        {
            Post(ann, "a1");
            Post(bob, "b1");

            List<Status> statuses = (from s in joe.Status where s.Type == StatusType.Public select s).ToList();

            // b1 comes first because it is the newer status, even though it is bob's and the query
            // is joe's.
            CollectionAssert.AreEqual(new[] { "b1", "a1" }, Texts(statuses));
            CollectionAssert.AreEqual(new[] { "bob", "ann" }, statuses.Select(s => s.User.ScreenName).ToArray());
        }

        [TestMethod]
        public void FriendsTimelineGivesTheUsersAndFollowedStatusesCutAndPaged()
        {
            Post(ann, "a1");
            Post(bob, "b1");
            Post(joe, "j1");
            Post(ann, "a2");

            // bob's b1 is missing from joe's timeline, while joe's own j1 is in it.
            CollectionAssert.AreEqual(new[] { "a2", "j1", "a1" }, Texts(from s in joe.Status where s.Type == StatusType.Friends select s));
            // bob asks for joe's friends timeline (a2, j1, a1). With Count 2, page 2 starts at the
            // third status, which leaves only a1.
            CollectionAssert.AreEqual(new[] { "a1" }, Texts(
                from s in bob.Status where s.Type == StatusType.Friends && s.ID == "joe" && s.Count == 2 && s.Page == 2 select s));
        }

        [TestMethod]
        public void UserTimelineGivesOneUsersStatuses()
        {
            // The ID of a1 is kept as the SinceID, so a1 itself is left out of the results.
            int sinceID = int.Parse(Post(ann, "a1"));
            Post(joe, "j1");
            Post(ann, "a2");
            Post(ann, "a3");

            // After a1, ann has a2 and a3. j1 is joe's, so it is left out, and Count 1 keeps only
            // the newest, a3.
            CollectionAssert.AreEqual(new[] { "a3" }, Texts(
                from s in joe.Status where s.Type == StatusType.User && s.ID == "ann" && s.SinceID == sinceID && s.Count == 1 select s));
        }

        [TestMethod]
        public void ShowGivesThatStatus()
        {
            string id = Post(ann, "a1");
            Post(ann, "a2");

            // bob can show ann's status by its ID, and only that one comes back, not the later a2.
            Status shown = (from s in bob.Status where s.Type == StatusType.Show && s.ID == id select s).ToList().Single();

            Assert.AreEqual("a1 by ann", shown.Text + " by " + shown.User.ScreenName);
        }

        [TestMethod]
        public void RepliesGivesTheStatusesThatAnswerTheUser()
        {
            string joes = Post(joe, "j1");
            // "@joe one" is a real reply to j1, and its ID becomes the SinceID, so it falls out of
            // the first query.
            int sinceID = int.Parse(ann.UpdateStatus("@joe one", joes).Single().ID);
            Post(bob, "@joe two");
            Post(bob, "@ann three");
            DateTime hourAgo = DateTime.UtcNow.AddHours(-1);
            DateTime hourOn = DateTime.UtcNow.AddHours(1);

            // Of the two statuses that name joe, only "@joe two" is newer than the SinceID. "@ann
            // three" never counts, and a Since an hour back keeps everything else.
            CollectionAssert.AreEqual(new[] { "@joe two" }, Texts(
                from s in joe.Status where s.Type == StatusType.Replies && s.Since == hourAgo && s.SinceID == sinceID && s.Page == 1 select s));
            // A Since an hour in the future leaves nothing.
            Assert.AreEqual(0, Texts(from s in joe.Status where s.Type == StatusType.Replies && s.Since == hourOn select s).Length);
        }

        [TestMethod]
        public void UpdateStatusGivesTheStoredStatus()
        {
            Status status = joe.UpdateStatus("hello").Single();

            // The answer to the POST carries the stored status, along with the posting user's
            // screen name and an ID of 1.
            Assert.AreEqual("hello by joe 1", status.Text + " by " + status.User.ScreenName + " " + status.User.ID);
            Assert.IsFalse(string.IsNullOrEmpty(status.ID));
            Assert.IsTrue(Math.Abs((DateTime.UtcNow - status.CreatedAt).TotalMinutes) < 1);
        }

        [TestMethod]
        public void ReplyGivesTheRepliedStatusAndUser()
        {
            Status original = ann.UpdateStatus("a1").Single();

            Status reply = joe.UpdateStatus("@ann sure", original.ID).Single();

            // The reply points both at the status and at the user it answers.
            Assert.AreEqual(original.ID, reply.InReplyToStatusID);
            Assert.AreEqual(original.User.ID, reply.InReplyToUserID);
        }

        [TestMethod]
        public void DestroyGivesTheDeletedStatusAndShowingItFails()
        {
            string id = Post(joe, "gone soon");

            Assert.AreEqual(id, joe.Destroy(id).Single().ID);
            // Once the status is deleted, showing it gets a 404, which WebClient throws as a
            // WebException.
            Assert.AreEqual(HttpStatusCode.NotFound, StatusCodeOf(() => (from s in joe.Status where s.Type == StatusType.Show && s.ID == id select s).ToList()));
        }

        [TestMethod]
        public void QueryWithoutTypeIsRefusedBeforeAnyRequest()
        {
            // Nothing listens there, so a request would fail with a WebException instead.
            TwitterContext offline = Context("joe", "secret", FreeLoopbackUrl());

            // Status alone has no Where call, so WhereClauseFinder finds no lambda and
            // TwitterContext.Execute throws.
            Assert.ThrowsExactly<InvalidQueryException>(() => offline.Status.ToList());
            // This query has a where clause but no Type, and it must still be refused before any
            // request is made, or the port with nothing listening would turn the failure into a
            // WebException.
            Assert.ThrowsExactly<InvalidQueryException>(() => offline.Status.Where(s => s.Count == 5).ToList());
        }

        [TestMethod]
        public void CredentialsAreSentAndAWrongPasswordFails()
        {
            joe.Password = "wrong";
            // The credentials are built from Password on each request, so changing the property
            // takes effect with the next call.
            Assert.AreEqual(HttpStatusCode.Unauthorized, StatusCodeOf(() => joe.UpdateStatus("x")));

            joe.Password = "secret";
            Assert.AreEqual("joe", joe.UpdateStatus("x").Single().User.ScreenName);
        }

        [TestMethod]
        public void ComposedQueriesStayOnTheProviderAndRun()
        {
            Post(ann, "a1");
            TwitterQueryable<Status> statuses = joe.Status;

            IQueryable<Status> query = statuses.Where(s => s.Type == StatusType.Public);
            // The untyped CreateQuery gets Status out of IQueryable<Status> through TypeSystem and
            // calls the non-public constructor through reflection.
            IQueryable untyped = statuses.Provider.CreateQuery(query.Expression);

            Assert.IsInstanceOfType<TwitterQueryable<Status>>(query);
            Assert.IsInstanceOfType<TwitterQueryable<Status>>(untyped);
            Assert.AreSame(statuses.Provider, query.Provider);
            Assert.AreSame(statuses.Provider, untyped.Provider);
            CollectionAssert.AreEqual(new[] { "a1" }, Texts((IEnumerable<Status>)untyped));
            // The query's type is IQueryable, so Execute hands back a query over the returned
            // statuses instead of a single value.
            CollectionAssert.AreEqual(new[] { "a1" }, Texts((IEnumerable<Status>)TwitterQueryProvider_Accessor.AttachShadow(statuses.Provider).Execute(query.Expression)));
        }

        [TestMethod]
        public void OperatorsAfterTheWhereRunOnTheStatusesThatCameBack()
        {
            Post(ann, "b2");
            Post(ann, "a1");
            Post(bob, "b1");
            IQueryable<Status> anns = from s in joe.Status where s.Type == StatusType.User && s.ID == "ann" select s;

            // The innermost Where is replaced by the returned statuses (a1, b2), and the OrderBy
            // and Select then run on them.
            CollectionAssert.AreEqual(new[] { "a1", "b2" }, (from s in anns orderby s.Text select s.Text).ToArray());
            // First does not return an IQueryable, so the provider's Execute takes the results
            // provider's Execute path and gets the newest status.
            Assert.AreEqual("a1", anns.First().Text);
            Assert.AreEqual(1, anns.Count(s => s.Text.StartsWith("b")));
            // WhereClauseFinder keeps the innermost Where, the Public one, which makes the
            // request. The outer filter on "b" then runs locally on b1, a1, b2.
            CollectionAssert.AreEqual(new[] { "b1", "b2" }, Texts(joe.Status.Where(s => s.Type == StatusType.Public).Where(s => s.Text.StartsWith("b"))));
        }

        [TestMethod]
        public void ExamplePostsListsShowsAndDeletes()
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            // Console.Out is swapped to capture what the example prints, and it is restored in
            // finally so a failure does not leave it redirected for later tests.
            Console.SetOut(output);
            try
            {
                Assert.AreEqual(0, Example.Program.Main(new[] { baseUrl, "joe", "secret" }));
            }
            finally
            {
                Console.SetOut(console);
            }

            StringAssert.Contains(output.ToString(), "Shown 2 by joe: @joe and a reply to it");
            StringAssert.Contains(output.ToString(), "Deleted 1 by joe");
            // The empty public timeline shows that the example removed all it posted.
            Assert.AreEqual(0, Texts(from s in bob.Status where s.Type == StatusType.Public select s).Length);
        }
    }
}
