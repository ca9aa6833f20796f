using System;
using System.Globalization;
using System.Linq.Expressions;

namespace LinqToTwitter
{
    /// <summary>
    /// Tests and reads the parts of a where lambda.
    /// </summary>
    internal static class ExpressionTreeHelpers
    {
        /// <summary>
        /// Whether the expression is member == value, in either order.
        /// </summary>
        internal static bool IsMemberEqualsValueExpression(Expression exp, Type declaringType, string memberName)
        {
            if (exp.NodeType != ExpressionType.Equal)
            {
                return false;
            }

            BinaryExpression be = (BinaryExpression)exp;
            return IsSpecificMemberExpression(be.Left, declaringType, memberName) ||
                IsSpecificMemberExpression(be.Right, declaringType, memberName);
        }

        /// <summary>
        /// Whether the expression reads that member of that type, also under a Convert, as an
        /// enum member is read in a comparison.
        /// </summary>
        internal static bool IsSpecificMemberExpression(Expression exp, Type declaringType, string memberName)
        {
            if (exp.NodeType == ExpressionType.Convert)
            {
                exp = ((UnaryExpression)exp).Operand;
            }

            MemberExpression member = exp as MemberExpression;
            return member != null &&
                member.Member.DeclaringType == declaringType &&
                member.Member.Name == memberName;
        }

        /// <summary>
        /// The value side of member == value, as a string.
        /// </summary>
        internal static string GetValueFromEqualsExpression(BinaryExpression be, Type memberDeclaringType, string memberName)
        {
            if (IsSpecificMemberExpression(be.Left, memberDeclaringType, memberName))
            {
                return GetValueFromExpression(be.Right);
            }

            return GetValueFromExpression(be.Left);
        }

        /// <summary>
        /// A constant's value, or the expression compiled and run, as a string; a time keeps its
        /// kind.
        /// </summary>
        internal static string GetValueFromExpression(Expression expression)
        {
            ConstantExpression constant = expression as ConstantExpression;
            object value = constant != null ? constant.Value : Expression.Lambda(expression).Compile().DynamicInvoke();
            if (value is DateTime)
            {
                return ((DateTime)value).ToString("o", CultureInfo.InvariantCulture);
            }

            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
