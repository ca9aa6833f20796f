using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace LinqToTwitter
{
    /// <summary>
    /// Builds TwitterQueryable queries and hands them to the context to run.
    /// </summary>
    internal class TwitterQueryProvider : IQueryProvider
    {
        /// <summary>
        /// The context that runs the queries.
        /// </summary>
        public TwitterContext Context { get; set; }

        /// <summary>
        /// A query over the element type of the expression.
        /// </summary>
        public IQueryable CreateQuery(Expression expression)
        {
            Type elementType = TypeSystem.GetElementType(expression.Type);
            return (IQueryable)Activator.CreateInstance(
                typeof(TwitterQueryable<>).MakeGenericType(elementType),
                BindingFlags.Instance | BindingFlags.NonPublic,
                null,
                new object[] { this, expression },
                null);
        }

        /// <summary>
        /// A query of TResult items.
        /// </summary>
        public IQueryable<TResult> CreateQuery<TResult>(Expression expression)
        {
            return new TwitterQueryable<TResult>(this, expression);
        }

        /// <summary>
        /// Runs the query.
        /// </summary>
        public object Execute(Expression expression)
        {
            return Context.Execute(expression);
        }

        /// <summary>
        /// Runs the query.
        /// </summary>
        public TResult Execute<TResult>(Expression expression)
        {
            return (TResult)Context.Execute(expression);
        }
    }
}
