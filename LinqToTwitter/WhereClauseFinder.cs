using System.Linq;
using System.Linq.Expressions;

namespace LinqToTwitter
{
    /// <summary>
    /// Finds the lambda of a query's innermost Where call.
    /// </summary>
    internal class WhereClauseFinder : ExpressionVisitor
    {
        private LambdaExpression whereLambda;

        /// <summary>
        /// The where lambda of the query, or null when it has none.
        /// </summary>
        public LambdaExpression GetWhereLambda(Expression expression)
        {
            Visit(expression);
            return whereLambda;
        }

        /// <summary>
        /// Keeps the lambda of a Where call, then looks on under it, so that the innermost one is
        /// kept last.
        /// </summary>
        protected override Expression VisitMethodCall(MethodCallExpression m)
        {
            if (m.Method.DeclaringType == typeof(Queryable) && m.Method.Name == "Where")
            {
                whereLambda = (LambdaExpression)((UnaryExpression)m.Arguments[1]).Operand;
            }

            return base.VisitMethodCall(m);
        }
    }
}
