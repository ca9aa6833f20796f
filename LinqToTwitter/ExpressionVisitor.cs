/*
 * Walks a LINQ expression tree depth first and rebuilds a node only when a visit of one of its
 * children returned a different reference, so an unchanged subtree comes back as the very same
 * object. Visit is the single entry point: it switches on NodeType and hands the node to a typed
 * method. That method visits the children through Visit again, or through VisitExpressionList,
 * VisitBindingList and VisitElementInitializerList for collections, which share VisitList's
 * copy-on-change rule. Each level compares the results with != to learn whether anything below it
 * changed. Node types missing from the switch throw.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;

namespace LinqToTwitter
{
    /// <summary>
    /// Walks an expression tree: each Visit method returns its node itself when nothing under it
    /// changed, else a rebuilt node. Subclasses override the methods of the nodes they look for.
    /// </summary>
    internal abstract class ExpressionVisitor
    {
        /// <summary>
        /// Dispatches on the node type.
        /// </summary>
        protected virtual Expression Visit(Expression exp)
        {
            // Optional children such as a binary node's Conversion or a static call's Object are
            // null. They pass through as null, so callers can visit them without checking, and
            // null == null counts as unchanged.
            if (exp == null)
            {
                return exp;
            }

            switch (exp.NodeType)
            {
                case ExpressionType.Negate:
                case ExpressionType.NegateChecked:
                case ExpressionType.Not:
                case ExpressionType.Convert:
                case ExpressionType.ConvertChecked:
                case ExpressionType.ArrayLength:
                case ExpressionType.Quote:
                case ExpressionType.TypeAs:
                case ExpressionType.UnaryPlus:
                    // Quote is in this group, so a lambda quoted as an argument of a Queryable
                    // method is reached through VisitUnary and then VisitLambda.
                    return VisitUnary((UnaryExpression)exp);
                case ExpressionType.Add:
                case ExpressionType.AddChecked:
                case ExpressionType.Subtract:
                case ExpressionType.SubtractChecked:
                case ExpressionType.Multiply:
                case ExpressionType.MultiplyChecked:
                case ExpressionType.Divide:
                case ExpressionType.Modulo:
                case ExpressionType.Power:
                case ExpressionType.And:
                case ExpressionType.AndAlso:
                case ExpressionType.Or:
                case ExpressionType.OrElse:
                case ExpressionType.LessThan:
                case ExpressionType.LessThanOrEqual:
                case ExpressionType.GreaterThan:
                case ExpressionType.GreaterThanOrEqual:
                case ExpressionType.Equal:
                case ExpressionType.NotEqual:
                case ExpressionType.Coalesce:
                case ExpressionType.ArrayIndex:
                case ExpressionType.RightShift:
                case ExpressionType.LeftShift:
                case ExpressionType.ExclusiveOr:
                    // ArrayIndex and Coalesce are BinaryExpression nodes too, so they share the
                    // two-sided visit with the arithmetic and comparison operators.
                    return VisitBinary((BinaryExpression)exp);
                case ExpressionType.TypeIs:
                    return VisitTypeIs((TypeBinaryExpression)exp);
                case ExpressionType.Conditional:
                    return VisitConditional((ConditionalExpression)exp);
                case ExpressionType.Constant:
                    return VisitConstant((ConstantExpression)exp);
                case ExpressionType.Parameter:
                    return VisitParameter((ParameterExpression)exp);
                case ExpressionType.MemberAccess:
                    return VisitMemberAccess((MemberExpression)exp);
                case ExpressionType.Call:
                    return VisitMethodCall((MethodCallExpression)exp);
                case ExpressionType.Lambda:
                    return VisitLambda((LambdaExpression)exp);
                case ExpressionType.New:
                    return VisitNew((NewExpression)exp);
                case ExpressionType.NewArrayInit:
                case ExpressionType.NewArrayBounds:
                    return VisitNewArray((NewArrayExpression)exp);
                case ExpressionType.Invoke:
                    return VisitInvocation((InvocationExpression)exp);
                case ExpressionType.MemberInit:
                    return VisitMemberInit((MemberInitExpression)exp);
                case ExpressionType.ListInit:
                    return VisitListInit((ListInitExpression)exp);
                default:
                    // Any NodeType not listed above ends here with a plain Exception naming the
                    // type, so a subclass cannot rely on reaching it.
                    throw new Exception(string.Format("Unhandled expression type: '{0}'", exp.NodeType));
            }
        }

        /// <summary>
        /// Dispatches on the binding type.
        /// </summary>
        protected virtual MemberBinding VisitBinding(MemberBinding binding)
        {
            // Object initializer bindings take a separate path from expressions because
            // MemberBinding is not an Expression, so they need their own switch.
            switch (binding.BindingType)
            {
                case MemberBindingType.Assignment:
                    return VisitMemberAssignment((MemberAssignment)binding);
                case MemberBindingType.MemberBinding:
                    return VisitMemberMemberBinding((MemberMemberBinding)binding);
                case MemberBindingType.ListBinding:
                    return VisitMemberListBinding((MemberListBinding)binding);
                default:
                    throw new Exception(string.Format("Unhandled binding type '{0}'", binding.BindingType));
            }
        }

        /// <summary>
        /// Visits the arguments of an Add call of a list initializer.
        /// </summary>
        protected virtual ElementInit VisitElementInitializer(ElementInit initializer)
        {
            ReadOnlyCollection<Expression> arguments = VisitExpressionList(initializer.Arguments);
            // The comparison is by reference: VisitExpressionList returns the original collection
            // when no argument changed, so != means at least one was rebuilt.
            if (arguments != initializer.Arguments)
            {
                return Expression.ElementInit(initializer.AddMethod, arguments);
            }

            return initializer;
        }

        /// <summary>
        /// Visits the operand.
        /// </summary>
        protected virtual Expression VisitUnary(UnaryExpression u)
        {
            Expression operand = Visit(u.Operand);
            if (operand != u.Operand)
            {
                // Passing the original Type and Method keeps a conversion's target type and any
                // user-defined operator method. Without them, a Convert node would lose the type
                // it converts to.
                return Expression.MakeUnary(u.NodeType, operand, u.Type, u.Method);
            }

            return u;
        }

        /// <summary>
        /// Visits both sides and the conversion.
        /// </summary>
        protected virtual Expression VisitBinary(BinaryExpression b)
        {
            Expression left = Visit(b.Left);
            Expression right = Visit(b.Right);
            // Conversion is non-null only for a coalesce that carries a conversion lambda. For
            // every other node, Visit returns null and the comparison below sees no change.
            Expression conversion = Visit(b.Conversion);
            if (left != b.Left || right != b.Right || conversion != b.Conversion)
            {
                // The MakeBinary overload used below takes no conversion argument, so a coalesce
                // with a conversion is rebuilt through Expression.Coalesce to keep that lambda.
                if (b.NodeType == ExpressionType.Coalesce && b.Conversion != null)
                {
                    return Expression.Coalesce(left, right, conversion as LambdaExpression);
                }

                return Expression.MakeBinary(b.NodeType, left, right, b.IsLiftedToNull, b.Method);
            }

            return b;
        }

        /// <summary>
        /// Visits the tested expression.
        /// </summary>
        protected virtual Expression VisitTypeIs(TypeBinaryExpression b)
        {
            // Only the tested expression can change; TypeOperand is a Type and is carried over as
            // is.
            Expression expr = Visit(b.Expression);
            if (expr != b.Expression)
            {
                return Expression.TypeIs(expr, b.TypeOperand);
            }

            return b;
        }

        /// <summary>
        /// A constant has nothing under it.
        /// </summary>
        protected virtual Expression VisitConstant(ConstantExpression c)
        {
            // Leaf nodes return themselves, which is what lets every parent's reference checks
            // report no change.
            return c;
        }

        /// <summary>
        /// Visits the test and both branches.
        /// </summary>
        protected virtual Expression VisitConditional(ConditionalExpression c)
        {
            Expression test = Visit(c.Test);
            Expression ifTrue = Visit(c.IfTrue);
            Expression ifFalse = Visit(c.IfFalse);
            // All three parts are visited before any is compared, so a change in any one branch
            // rebuilds the whole conditional.
            if (test != c.Test || ifTrue != c.IfTrue || ifFalse != c.IfFalse)
            {
                return Expression.Condition(test, ifTrue, ifFalse);
            }

            return c;
        }

        /// <summary>
        /// A parameter has nothing under it.
        /// </summary>
        protected virtual Expression VisitParameter(ParameterExpression p)
        {
            return p;
        }

        /// <summary>
        /// Visits the object whose member is read.
        /// </summary>
        protected virtual Expression VisitMemberAccess(MemberExpression m)
        {
            // For a static field or property m.Expression is null; Visit returns null, and
            // MakeMemberAccess accepts null for a static member.
            Expression exp = Visit(m.Expression);
            if (exp != m.Expression)
            {
                return Expression.MakeMemberAccess(exp, m.Member);
            }

            return m;
        }

        /// <summary>
        /// Visits the object and the arguments of the call.
        /// </summary>
        protected virtual Expression VisitMethodCall(MethodCallExpression m)
        {
            // The object is visited before the arguments. For a static call such as
            // Queryable.Where, m.Object is null, and the query's lambda sits among the Arguments.
            Expression obj = Visit(m.Object);
            IEnumerable<Expression> args = VisitExpressionList(m.Arguments);
            if (obj != m.Object || args != m.Arguments)
            {
                return Expression.Call(obj, m.Method, args);
            }

            return m;
        }

        /// <summary>
        /// Visits each expression; returns the same list when none changed.
        /// </summary>
        protected virtual ReadOnlyCollection<Expression> VisitExpressionList(ReadOnlyCollection<Expression> original)
        {
            // Visit is handed to VisitList as the per-item function, so each argument goes through
            // the full dispatch.
            return VisitList(original, Visit);
        }

        /// <summary>
        /// Visits the assigned value.
        /// </summary>
        protected virtual MemberAssignment VisitMemberAssignment(MemberAssignment assignment)
        {
            Expression e = Visit(assignment.Expression);
            if (e != assignment.Expression)
            {
                return Expression.Bind(assignment.Member, e);
            }

            return assignment;
        }

        /// <summary>
        /// Visits the bindings of the nested member.
        /// </summary>
        protected virtual MemberMemberBinding VisitMemberMemberBinding(MemberMemberBinding binding)
        {
            IEnumerable<MemberBinding> bindings = VisitBindingList(binding.Bindings);
            if (bindings != binding.Bindings)
            {
                return Expression.MemberBind(binding.Member, bindings);
            }

            return binding;
        }

        /// <summary>
        /// Visits the initializers of the collection member.
        /// </summary>
        protected virtual MemberListBinding VisitMemberListBinding(MemberListBinding binding)
        {
            IEnumerable<ElementInit> initializers = VisitElementInitializerList(binding.Initializers);
            if (initializers != binding.Initializers)
            {
                return Expression.ListBind(binding.Member, initializers);
            }

            return binding;
        }

        /// <summary>
        /// Visits each binding; returns the same list when none changed.
        /// </summary>
        protected virtual IEnumerable<MemberBinding> VisitBindingList(ReadOnlyCollection<MemberBinding> original)
        {
            return VisitList(original, VisitBinding);
        }

        /// <summary>
        /// Visits each initializer; returns the same list when none changed.
        /// </summary>
        protected virtual IEnumerable<ElementInit> VisitElementInitializerList(ReadOnlyCollection<ElementInit> original)
        {
            return VisitList(original, VisitElementInitializer);
        }

        /// <summary>
        /// Visits each item; returns the same list when none changed, else a new one.
        /// </summary>
        private static ReadOnlyCollection<T> VisitList<T>(ReadOnlyCollection<T> original, Func<T, T> visit)
        {
            // The list stays null until the first changed item appears. For example, with items a,
            // b, c where b is visited into b2, at i = 1 the list is seeded with a, then b2 and c
            // are added, giving a, b2, c. With no change, no list is ever allocated.
            List<T> list = null;
            for (int i = 0; i < original.Count; i++)
            {
                T visited = visit(original[i]);
                // ReferenceEquals is needed because == does not compile for an unconstrained T. It
                // also keeps the test to identity, matching the != reference checks in the
                // callers.
                if (list == null && !object.ReferenceEquals(visited, original[i]))
                {
                    list = new List<T>(original.Take(i));
                }

                if (list != null)
                {
                    list.Add(visited);
                }
            }

            // Returning the original collection when nothing changed is what lets callers detect
            // change with a reference comparison.
            return list == null ? original : list.AsReadOnly();
        }

        /// <summary>
        /// Visits the body.
        /// </summary>
        protected virtual Expression VisitLambda(LambdaExpression lambda)
        {
            Expression body = Visit(lambda.Body);
            if (body != lambda.Body)
            {
                // The original delegate type and Parameters are reused, so a rebuilt body that
                // still refers to those same ParameterExpression objects stays bound to them.
                return Expression.Lambda(lambda.Type, body, lambda.Parameters);
            }

            return lambda;
        }

        /// <summary>
        /// Visits the constructor's arguments.
        /// </summary>
        protected virtual NewExpression VisitNew(NewExpression nex)
        {
            IEnumerable<Expression> args = VisitExpressionList(nex.Arguments);
            if (args != nex.Arguments)
            {
                // Members is non-null when a constructor's arguments map onto properties, as for
                // an anonymous type. Passing it again keeps that mapping in the rebuilt node.
                if (nex.Members != null)
                {
                    return Expression.New(nex.Constructor, args, nex.Members);
                }

                return Expression.New(nex.Constructor, args);
            }

            return nex;
        }

        /// <summary>
        /// Visits the new expression and the bindings.
        /// </summary>
        protected virtual Expression VisitMemberInit(MemberInitExpression init)
        {
            // VisitNew returns a NewExpression, not just an Expression, which is the type
            // MemberInit needs for its constructor part.
            NewExpression n = VisitNew(init.NewExpression);
            IEnumerable<MemberBinding> bindings = VisitBindingList(init.Bindings);
            if (n != init.NewExpression || bindings != init.Bindings)
            {
                return Expression.MemberInit(n, bindings);
            }

            return init;
        }

        /// <summary>
        /// Visits the new expression and the initializers.
        /// </summary>
        protected virtual Expression VisitListInit(ListInitExpression init)
        {
            NewExpression n = VisitNew(init.NewExpression);
            IEnumerable<ElementInit> initializers = VisitElementInitializerList(init.Initializers);
            if (n != init.NewExpression || initializers != init.Initializers)
            {
                return Expression.ListInit(n, initializers);
            }

            return init;
        }

        /// <summary>
        /// Visits the elements or bounds.
        /// </summary>
        protected virtual Expression VisitNewArray(NewArrayExpression na)
        {
            IEnumerable<Expression> exprs = VisitExpressionList(na.Expressions);
            if (exprs != na.Expressions)
            {
                // na.Type is the array type, so GetElementType gives the element type both factory
                // methods expect. The node type decides whether Expressions holds the elements or
                // the bounds.
                if (na.NodeType == ExpressionType.NewArrayInit)
                {
                    return Expression.NewArrayInit(na.Type.GetElementType(), exprs);
                }

                return Expression.NewArrayBounds(na.Type.GetElementType(), exprs);
            }

            return na;
        }

        /// <summary>
        /// Visits the arguments and the invoked expression.
        /// </summary>
        protected virtual Expression VisitInvocation(InvocationExpression iv)
        {
            // The arguments are visited before the invoked expression, the reverse of the
            // object-then-arguments order in VisitMethodCall.
            IEnumerable<Expression> args = VisitExpressionList(iv.Arguments);
            Expression expr = Visit(iv.Expression);
            if (args != iv.Arguments || expr != iv.Expression)
            {
                return Expression.Invoke(expr, args);
            }

            return iv;
        }
    }
}
