using System.Linq;
using System.Linq.Expressions;

namespace LinqToTwitter
{
    /// <summary>
    /// Replaces a query's innermost Where call, the one that made the request, by the statuses
    /// that came back.
    /// </summary>
    internal class WhereClauseReplacer : ExpressionVisitor
    {
        private IQueryable results;

        /// <summary>
        /// The query with its innermost Where call replaced by a constant that holds the results.
        /// </summary>
        public Expression ReplaceWhereClause(Expression expression, IQueryable results)
        {
            this.results = results;
            return Visit(expression);
        }

        /// <summary>
        /// Replaces the Where call whose source is the TwitterQueryable constant; rebuilds the
        /// calls above it.
        /// </summary>
        protected override Expression VisitMethodCall(MethodCallExpression m)
        {
            if (m.Method.DeclaringType == typeof(Queryable) && m.Method.Name == "Where" &&
                m.Arguments[0].NodeType == ExpressionType.Constant)
            {
                return Expression.Constant(results, m.Type);
            }

            return base.VisitMethodCall(m);
        }
    }
}
