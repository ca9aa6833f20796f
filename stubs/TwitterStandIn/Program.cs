// Stand-in for the Twitter REST API of 2008 (XML), which can no longer be had: starts the
// TwitterStandIn server on a prefix with the users given on the command line.
using System;
using System.Linq;
using System.Threading;

namespace TwitterStandIn
{
    /// <summary>
    /// Console start of the stand-in: PREFIX name:password[:followed,followed...] ...
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Starts the stand-in and serves until the process is ended.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: TwitterStandIn PREFIX name:password[:followed,followed...] ...");
                return 2;
            }

            TwitterStandIn standIn = new TwitterStandIn(args.Skip(1));
            standIn.Start(args[0]);
            Console.WriteLine("Twitter stand-in listening on {0}", args[0]);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
