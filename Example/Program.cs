/*
 * Runs the library against the service at BASEURL. It calls UpdateStatus twice, the second time
 * passing the first result's ID, then runs a Friends query and a Show query through
 * twitterCtx.Status, and finally calls Destroy on both posted IDs, printing every Status it gets
 * back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LinqToTwitter;

namespace Example
{
    /// <summary>
    /// Posts a status and a reply, lists the friends timeline, shows a status and deletes both.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Runs the example: BASEURL USER PASSWORD.
        /// </summary>
        public static int Main(string[] args)
        {
            // With any other argument count it prints usage and exits with code 2; a completed run
            // returns 0.
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: Example BASEURL USER PASSWORD");
                return 2;
            }

            TwitterContext twitterCtx = new TwitterContext(args[1], args[2]);
            twitterCtx.BaseUrl = args[0];

            // Single() throws unless exactly one Status comes back from the call.
            Status status = twitterCtx.UpdateStatus("Hello from LINQ to Twitter").Single();
            Print("Posted", status);
            Status reply = twitterCtx.UpdateStatus("@" + args[1] + " and a reply to it", status.ID).Single();
            Print("Replied", reply);

            var friendsTweets =
                from tweet in twitterCtx.Status
                where tweet.Type == StatusType.Friends
                select tweet;
            List<Status> timeline = friendsTweets.ToList();
            Console.WriteLine("Friends timeline:");
            foreach (Status tweet in timeline)
            {
                Print("  ", tweet);
            }

            // timeline[0] throws if the Friends query returned no statuses; the same holds for the
            // Show result below.
            string firstID = timeline[0].ID;
            var shown =
                from tweet in twitterCtx.Status
                where tweet.Type == StatusType.Show && tweet.ID == firstID
                select tweet;
            Print("Shown", shown.ToList()[0]);

            // The reply is destroyed before the status it answers, in the reverse order of
            // posting.
            Print("Deleted", twitterCtx.Destroy(reply.ID).Single());
            Print("Deleted", twitterCtx.Destroy(status.ID).Single());
            return 0;
        }

        private static void Print(string step, Status status)
        {
            Console.WriteLine("{0} {1} by {2}: {3}", step, status.ID, status.User.ScreenName, status.Text);
        }
    }
}
