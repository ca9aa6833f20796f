using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace LinqToTwitter
{
    /// <summary>
    /// A user's connection to Twitter: queries and changes statuses.
    /// </summary>
    public class TwitterContext
    {
        /// <summary>
        /// Creates the context of the user with that password.
        /// </summary>
        public TwitterContext(string userName, string password)
        {
            UserName = userName;
            Password = password;
            BaseUrl = "http://twitter.com/";
        }

        /// <summary>
        /// The user's name, sent with every request.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// The user's password, sent with every request.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// The address of the Twitter API.
        /// </summary>
        public string BaseUrl { get; set; }

        /// <summary>
        /// The statuses, to query with LINQ.
        /// </summary>
        public TwitterQueryable<Status> Status
        {
            get
            {
                return new TwitterQueryable<Status>(this);
            }
        }

        /// <summary>
        /// Runs a query: reads its where clause, builds the URL and asks Twitter.
        /// </summary>
        internal IQueryable Execute(Expression expression)
        {
            LambdaExpression whereLambda = new WhereClauseFinder().GetWhereLambda(expression);
            if (whereLambda == null)
            {
                throw new InvalidQueryException("A status query needs a where clause that gives its Type.");
            }

            IRequestProcessor requestProcessor = CreateRequestProcessor(expression);
            Dictionary<string, string> parameters = requestProcessor.GetParameters(whereLambda);
            string url = requestProcessor.BuildURL(parameters);
            return QueryTwitter(url, requestProcessor);
        }

        /// <summary>
        /// The request processor for the query's items, on this context's BaseUrl.
        /// </summary>
        private IRequestProcessor CreateRequestProcessor(Expression expression)
        {
            IRequestProcessor requestProcessor = new StatusRequestProcessor();
            requestProcessor.BaseUrl = BaseUrl;
            return requestProcessor;
        }

        /// <summary>
        /// GETs the url and processes the answer.
        /// </summary>
        private IQueryable QueryTwitter(string url, IRequestProcessor requestProcessor)
        {
            using (WebClient client = CreateWebClient())
            {
                return requestProcessor.ProcessResults(XElement.Parse(client.DownloadString(url)));
            }
        }

        /// <summary>
        /// POSTs the parameters as a form to the url and processes the answer.
        /// </summary>
        private IQueryable ExecuteTwitter(string url, Dictionary<string, string> parameters, IRequestProcessor requestProcessor)
        {
            NameValueCollection form = new NameValueCollection();
            foreach (KeyValuePair<string, string> parameter in parameters)
            {
                form.Add(parameter.Key, parameter.Value);
            }

            using (WebClient client = CreateWebClient())
            {
                byte[] answer = client.UploadValues(url, "POST", form);
                return requestProcessor.ProcessResults(XElement.Parse(Encoding.UTF8.GetString(answer)));
            }
        }

        /// <summary>
        /// A web client that sends UserName and Password as HTTP Basic credentials.
        /// </summary>
        private WebClient CreateWebClient()
        {
            WebClient client = new WebClient();
            client.Encoding = Encoding.UTF8;
            client.Headers[HttpRequestHeader.Authorization] =
                "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(UserName + ":" + Password));
            return client;
        }

        /// <summary>
        /// Posts a status.
        /// </summary>
        public IQueryable<Status> UpdateStatus(string status)
        {
            return UpdateStatus(status, null);
        }

        /// <summary>
        /// Posts a status in reply to another.
        /// </summary>
        public IQueryable<Status> UpdateStatus(string status, string inReplyToStatusID)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("status", status);
            if (!string.IsNullOrEmpty(inReplyToStatusID))
            {
                parameters.Add("in_reply_to_status_id", inReplyToStatusID);
            }

            return (IQueryable<Status>)ExecuteTwitter(BaseUrl + "statuses/update.xml", parameters, CreateRequestProcessor(null));
        }

        /// <summary>
        /// Deletes one of the user's statuses.
        /// </summary>
        public IQueryable<Status> Destroy(string id)
        {
            return (IQueryable<Status>)ExecuteTwitter(BaseUrl + "statuses/destroy/" + id + ".xml", new Dictionary<string, string>(), CreateRequestProcessor(null));
        }
    }
}
