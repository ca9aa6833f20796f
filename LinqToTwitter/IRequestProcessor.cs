using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Linq;

namespace LinqToTwitter
{
    /// <summary>
    /// Turns a query into a Twitter URL and Twitter's answer into objects.
    /// </summary>
    public interface IRequestProcessor
    {
        /// <summary>
        /// The address that the API's paths are added to.
        /// </summary>
        string BaseUrl { get; set; }

        /// <summary>
        /// Reads the query's parameters from its where lambda.
        /// </summary>
        Dictionary<string, string> GetParameters(LambdaExpression lambdaExpression);

        /// <summary>
        /// Builds the URL that asks for the query's results.
        /// </summary>
        string BuildURL(Dictionary<string, string> parameters);

        /// <summary>
        /// Turns Twitter's XML answer into objects.
        /// </summary>
        IQueryable ProcessResults(XElement twitterResponse);
    }
}
