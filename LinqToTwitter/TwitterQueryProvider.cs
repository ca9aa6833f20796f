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
        /// Runs the query: its where clause makes the request, and the rest of it runs on the
        /// statuses that come back, on their own provider.
        /// </summary>
        public object Execute(Expression expression)
        {
            IQueryable results = Context.Execute(expression);
            Expression query = new WhereClauseReplacer().ReplaceWhereClause(expression, results);
            if (typeof(IQueryable).IsAssignableFrom(query.Type))
            {
                return results.Provider.CreateQuery(query);
            }

            return results.Provider.Execute(query);
        }

        /// <summary>
        /// Runs the query, as Execute does.
        /// </summary>
        public TResult Execute<TResult>(Expression expression)
        {
            return (TResult)Execute(expression);
        }
    }
}
