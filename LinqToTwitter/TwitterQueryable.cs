using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace LinqToTwitter
{
    /// <summary>
    /// A query on Twitter; enumerating it runs the query.
    /// </summary>
    public class TwitterQueryable<T> : IOrderedQueryable<T>
    {
        /// <summary>
        /// The whole of a context's items, over a new provider.
        /// </summary>
        internal TwitterQueryable(TwitterContext context)
        {
            TwitterQueryProvider provider = new TwitterQueryProvider();
            provider.Context = context;
            Provider = provider;
            Expression = Expression.Constant(this);
        }

        /// <summary>
        /// A query built by the provider.
        /// </summary>
        internal TwitterQueryable(TwitterQueryProvider provider, Expression expression)
        {
            Provider = provider;
            Expression = expression;
        }

        /// <summary>
        /// The type of the query's items.
        /// </summary>
        public Type ElementType
        {
            get
            {
                return typeof(T);
            }
        }

        /// <summary>
        /// The query.
        /// </summary>
        public Expression Expression { get; private set; }

        /// <summary>
        /// The provider that runs the query.
        /// </summary>
        public IQueryProvider Provider { get; private set; }

        /// <summary>
        /// Runs the query and enumerates its results.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            return Provider.Execute<IEnumerable<T>>(Expression).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
