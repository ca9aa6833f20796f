/*
 * Shadows LinqToTwitter.IRequestProcessor so unit tests can reach its members by name through
 * Shadowing attributes. The signatures chain: GetParameters turns a lambda expression into a
 * string dictionary, BuildURL takes such a dictionary and returns a string, and ProcessResults
 * turns an XElement response into an IQueryable.
 */
namespace LinqToTwitter
{
    using LinqToTwitter;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    /// <summary>
    /// This interface defines the shadows for the interface LinqToTwitter.IRequestProcessor
    /// </summary>
    [Shadowing("LinqToTwitter.IRequestProcessor")]
    public interface IRequestProcessor_Accessor
    {
        /// <summary>
        /// Interface property access for target object field/property access
        /// </summary>
        [Shadowing("BaseUrl")]
        string BaseUrl
        {
            // In every Shadowing tag shown, the number after @ equals the member's parameter
            // count, so the getter carries 0 and the setter 1.
            [Shadowing("get_BaseUrl@0")]
            get;
            [Shadowing("set_BaseUrl@1")]
            set;
        }
        [Shadowing("GetParameters@1")]
        System.Collections.Generic.Dictionary<string, string> GetParameters(System.Linq.Expressions.LambdaExpression lambdaExpression);
        [Shadowing("BuildURL@1")]
        string BuildURL(System.Collections.Generic.Dictionary<string, string> parameters);
        [Shadowing("ProcessResults@1")]
        System.Linq.IQueryable ProcessResults(System.Xml.Linq.XElement twitterResponse);
    }
}
