// Stand-in for the Twitter REST API of 2008 (XML), which can no longer be had. It keeps its users
// and their statuses in memory, from an empty start, and computes every answer from what its
// clients posted.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml.Linq;

namespace TwitterStandIn
{
    /// <summary>
    /// Serves the statuses part of the 2008 REST API on an HttpListener prefix.
    /// </summary>
    public class TwitterStandIn
    {
        /// <summary>
        /// A user: ids are given 1, 2, ... in the order of the command line.
        /// </summary>
        private class Account
        {
            public int ID;
            public string Name;
            public string Password;
            public string[] Follows;
        }

        /// <summary>
        /// A stored status.
        /// </summary>
        private class Post
        {
            public int ID;
            public DateTime CreatedAt;
            public string Text;
            public bool Truncated;
            public string InReplyToStatusID;
            public string InReplyToUserID;
            public Account User;
        }

        /// <summary>
        /// An error answer: its HTTP status and message.
        /// </summary>
        private class StandInError : Exception
        {
            public StandInError(int status, string message)
                : base(message)
            {
                Status = status;
            }

            public int Status { get; private set; }
        }

        private readonly List<Account> accounts = new List<Account>();
        private readonly List<Post> posts = new List<Post>();
        private int nextPostID = 1;
        private HttpListener listener;
        private string basePath;

        /// <summary>
        /// Creates the stand-in with users written name:password[:followed,followed...].
        /// </summary>
        public TwitterStandIn(IEnumerable<string> users)
        {
            foreach (string user in users)
            {
                string[] parts = user.Split(':');
                Account account = new Account();
                account.ID = accounts.Count + 1;
                account.Name = parts[0];
                account.Password = parts[1];
                account.Follows = parts.Length > 2 ? parts[2].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries) : new string[0];
                accounts.Add(account);
            }
        }

        /// <summary>
        /// Starts serving on the prefix, such as http://localhost:8080/, on a background thread.
        /// </summary>
        public void Start(string prefix)
        {
            basePath = prefix.Substring(prefix.IndexOf('/', prefix.IndexOf("://") + 3));
            listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Thread thread = new Thread(Serve);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Stops serving.
        /// </summary>
        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                HttpListenerRequest request = context.Request;
                if (request.HttpMethod == "POST" && request.Headers["Content-Length"] == null && request.Headers["Transfer-Encoding"] == null)
                {
                    // The listener has answered 411 Length Required already.
                    continue;
                }

                try
                {
                    Answer(context);
                }
                catch (Exception)
                {
                    // The client has gone; the next request is served all the same.
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            XElement body;
            try
            {
                body = Route(context.Request, path.Substring(basePath.Length));
            }
            catch (Exception exception)
            {
                StandInError error = exception as StandInError ?? new StandInError(500, exception.Message);
                context.Response.StatusCode = error.Status;
                if (error.Status == 401)
                {
                    context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"Twitter API\"");
                }

                body = new XElement("hash", new XElement("request", path), new XElement("error", error.Message));
            }

            byte[] bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" + body);
            context.Response.ContentType = "application/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// Answers statuses/NAME.xml and statuses/NAME/ID.xml.
        /// </summary>
        private XElement Route(HttpListenerRequest request, string path)
        {
            string[] segments = path.Split('/');
            if (segments[0] != "statuses" || segments.Length < 2 || segments.Length > 3 || !path.EndsWith(".xml"))
            {
                throw new StandInError(404, "Not found");
            }

            string resource = segments[1];
            string id = null;
            if (segments.Length == 3)
            {
                id = segments[2].Substring(0, segments[2].Length - 4);
            }
            else
            {
                resource = resource.Substring(0, resource.Length - 4);
            }

            bool get = request.HttpMethod == "GET";
            if (get && resource == "public_timeline" && id == null)
            {
                return Statuses(posts.OrderByDescending(p => p.ID).Take(20));
            }
            else if (get && resource == "friends_timeline")
            {
                Account me = Authenticate(request);
                Account user = id == null ? me : FindUser(id);
                return Timeline(posts.Where(p => p.User == user || user.Follows.Any(f => Matches(p.User, f))), request);
            }
            else if (get && resource == "user_timeline")
            {
                Account user = id == null ? Authenticate(request) : FindUser(id);
                return Timeline(posts.Where(p => p.User == user), request);
            }
            else if (get && resource == "replies" && id == null)
            {
                string me = Authenticate(request).ID.ToString();
                return Timeline(posts.Where(p => p.InReplyToUserID == me), request);
            }
            else if (get && resource == "show" && id != null)
            {
                return StatusElement(FindPost(id));
            }
            else if (request.HttpMethod == "POST" && resource == "update" && id == null)
            {
                Account me = Authenticate(request);
                using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    return Update(me, HttpUtility.ParseQueryString(reader.ReadToEnd()));
                }
            }
            else if ((request.HttpMethod == "POST" || request.HttpMethod == "DELETE") && resource == "destroy" && id != null)
            {
                Account me = Authenticate(request);
                Post post = FindPost(id);
                if (post.User != me)
                {
                    throw new StandInError(403, "You may not delete another user's status.");
                }

                posts.Remove(post);
                return StatusElement(post);
            }

            throw new StandInError(404, "Not found");
        }

        private Account Authenticate(HttpListenerRequest request)
        {
            string header = request.Headers["Authorization"];
            if (header != null && header.StartsWith("Basic "))
            {
                string[] pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6))).Split(new char[] { ':' }, 2);
                Account account = accounts.FirstOrDefault(a => pair.Length == 2 && a.Name == pair[0] && a.Password == pair[1]);
                if (account != null)
                {
                    return account;
                }
            }

            throw new StandInError(401, "Could not authenticate you.");
        }

        private static bool Matches(Account account, string nameOrID)
        {
            return string.Equals(account.Name, nameOrID, StringComparison.OrdinalIgnoreCase) || account.ID.ToString() == nameOrID;
        }

        private Account FindUser(string nameOrID)
        {
            Account account = accounts.FirstOrDefault(a => Matches(a, nameOrID));
            if (account == null)
            {
                throw new StandInError(404, "Not found");
            }

            return account;
        }

        private Post FindPost(string id)
        {
            Post post = posts.FirstOrDefault(p => p.ID.ToString() == id);
            if (post == null)
            {
                throw new StandInError(404, "No status found with that ID.");
            }

            return post;
        }

        /// <summary>
        /// Newest first, honouring since, since_id, count (default 20) and page.
        /// </summary>
        private XElement Timeline(IEnumerable<Post> candidates, HttpListenerRequest request)
        {
            NameValueCollection query = request.QueryString;
            IEnumerable<Post> selected = candidates.OrderByDescending(p => p.ID);
            if (query["since"] != null)
            {
                DateTime since = DateTime.ParseExact(query["since"], "r", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
                selected = selected.Where(p => p.CreatedAt > since);
            }

            if (query["since_id"] != null)
            {
                int sinceID = int.Parse(query["since_id"]);
                selected = selected.Where(p => p.ID > sinceID);
            }

            int count = query["count"] == null ? 20 : int.Parse(query["count"]);
            int page = query["page"] == null ? 1 : int.Parse(query["page"]);
            return Statuses(selected.Skip((page - 1) * count).Take(count));
        }

        private XElement Update(Account me, NameValueCollection form)
        {
            string text = form["status"];
            if (string.IsNullOrEmpty(text))
            {
                throw new StandInError(400, "Client must provide a 'status' parameter with a value.");
            }

            DateTime now = DateTime.UtcNow;
            Post post = new Post();
            post.ID = nextPostID++;
            post.CreatedAt = now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond));
            post.User = me;
            post.Truncated = text.Length > 140;
            post.Text = post.Truncated ? text.Substring(0, 140) : text;
            Post repliedTo = posts.FirstOrDefault(p => p.ID.ToString() == form["in_reply_to_status_id"]);
            if (repliedTo != null)
            {
                post.InReplyToStatusID = repliedTo.ID.ToString();
                post.InReplyToUserID = repliedTo.User.ID.ToString();
            }
            else if (text.StartsWith("@"))
            {
                string name = new string(text.Skip(1).TakeWhile(c => char.IsLetterOrDigit(c) || c == '_').ToArray());
                Account named = accounts.FirstOrDefault(a => string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase));
                post.InReplyToUserID = named == null ? null : named.ID.ToString();
            }

            posts.Add(post);
            return StatusElement(post);
        }

        private XElement Statuses(IEnumerable<Post> selected)
        {
            return new XElement("statuses", new XAttribute("type", "array"), selected.Select(p => StatusElement(p)));
        }

        private XElement StatusElement(Post post)
        {
            // Every status reports source as web and favorited as false, whatever client posted it
            // or marked it, whereas the Twitter API named the posting client and reflected the
            // requesting user's favourites; a Post stores neither.
            return new XElement("status",
                new XElement("created_at", post.CreatedAt.ToString("ddd MMM dd HH:mm:ss +0000 yyyy", CultureInfo.InvariantCulture)),
                new XElement("id", post.ID),
                new XElement("text", post.Text),
                new XElement("source", "web"),
                new XElement("truncated", post.Truncated),
                new XElement("in_reply_to_status_id", post.InReplyToStatusID ?? ""),
                new XElement("in_reply_to_user_id", post.InReplyToUserID ?? ""),
                new XElement("favorited", false),
                UserElement(post.User));
        }

        private XElement UserElement(Account account)
        {
            // Location, description, profile_image_url and url are always empty and protected is
            // always false here, whereas the Twitter API returned what each user had set on their
            // profile.
            return new XElement("user",
                new XElement("id", account.ID),
                new XElement("name", account.Name),
                new XElement("screen_name", account.Name),
                new XElement("location", ""),
                new XElement("description", ""),
                new XElement("profile_image_url", ""),
                new XElement("url", ""),
                new XElement("protected", false),
                new XElement("followers_count", accounts.Count(a => a.Follows.Any(f => Matches(account, f)))));
        }
    }
}
